/*
 * Sets up and drives a match. At scene start it copies the match totals from TournamentSettings
 * into shared static fields, clears a hired-umpire flag, logs start analytics and shows the arcade
 * or tournament UI. Each playBall call may play a train sound, then broadcasts a
 * BallDeliveredEvent snapshot of those statics, which LoseScript checks for an innings end.
 * lostMatch and WinMatch broadcast a result string. LoseScript also reads totalBallsAvailable
 * directly, so its value at broadcast time decides the outcome.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Subscribers and broadcasters match on the string value, which differs from the constant name;
/// BallDelivery, for example, is "initscore".
/// </summary>
public class MatchEvents
{
    public const string BallDelivery = "initscore";
    public const string PlayBall = "ballDelivery";
    public const string ResumeMatch = "resume";
    public const string CapitalizingCoins = "capitalize";
    public const string Result = "matchresult";
    public const string ActivateSlowMotion = "ActivateSlowMotion";
}

/// <summary>
/// Read-only snapshot: the values are set once in the constructor and have private setters.
/// </summary>
public class BallDeliveredEvent : GameEvent
{
    public BallDeliveredEvent(int runsScored, int ballsBowled, int wicketsAvailable)
    {
        this.runsScored = runsScored;
        this.ballsBowled = ballsBowled;
        this.wicketsAvailable = wicketsAvailable;
    }

    public int runsScored { get; private set; }

    public int ballsBowled { get; private set; }

    public int wicketsAvailable { get; private set; }

}

public class MatchManagerScript : MonoBehaviour
{

    public static int runsScoredWithCurrentBall;
    public static int totalRunsOnBoard;
    public static int totalBallsAvailable;
    public static int totalOversAvailable;
    /// <summary>
    /// The 5 is replaced by TournamentSettings.totalWicketsAvailable in SetValues when Start runs.
    /// </summary>
    public static int totalWicketsAvailable = 5;

    public GameObject arcadeModeUI;
    public GameObject tournamentModeUI;

    public ReviveScript reviveManager;
    public TrainSound trainSound;

    // Use this for initialization
    void Start()
    {

        GAHelper.LogEvent("Start Screen", "Match Started");
        SetValues();
        resetUmpire();
        gaMatchStartFunction();
        if (GameConstants.currentParentMode == GameConstants.GameModes.ArcadeMode)
        {
            GAHelper.LogEvent("Start Screen - AM", "AM Match Started");
            arcadeModeUI.SetActive(true);
            tournamentModeUI.SetActive(false);
        }
        else if (GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode || GameConstants.currentParentMode == GameConstants.GameModes.GullyKaRajaMode)
        {
            CareerStatsScript.matchesPlayed++;
            tournamentModeUI.SetActive(true);
            arcadeModeUI.SetActive(false);
        }
        resetUmpire();
	}

    static void GATourneyStart(TournamentInfo ct)
    {
        GAHelper.LogEvent(string.Format("TM-Start Match-{0}-{1} Overs-Match{2}", ct.name, TournamentSettings.totalOversAvailable, GameConstants.GetTourneyMatchNum(ct)), "Opening Coin Balance", StoreConstants.coinBalance.ToString());
        GAHelper.LogEvent(string.Format("TM-Start Match-{0}-{1} Overs-Match{2}", ct.name, TournamentSettings.totalOversAvailable, GameConstants.GetTourneyMatchNum(ct)), "Source", EndScreenRematchScript.START_SOURCE);
    }

    private void gaMatchStartFunction()
    {
        if (GameConstants.currentParentMode == GameConstants.GameModes.ArcadeMode)
        {
            GAHelper.LogEvent("AM-Start-" + ArcadeMenuBtnScript.ga_venue + "-" + ArcadeMenuBtnScript.ga_selectedmode, "Opening Coin Balance", StoreConstants.coinBalance.ToString());
            GAHelper.LogEvent("AM-Start-" + ArcadeMenuBtnScript.ga_venue + "-" + ArcadeMenuBtnScript.ga_selectedmode, "Source", EndScreenRematchScript.START_SOURCE);
        }
        else if (GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode)
        {
            GATourneyStart(GameConstants.tournaMents[GameConstants.CurrentTourneyIndex]);
        }
        else if (GameConstants.currentParentMode == GameConstants.GameModes.GullyKaRajaMode)
        {
            GAHelper.LogEvent(string.Format("GKR-Start-{0}-{1} Overs-Match{2}", GameConstants.GetGKRVenue(), TournamentSettings.totalOversAvailable, GameConstants.GetGullyMatchNum()), "Opening Coin Balance", StoreConstants.coinBalance.ToString());
            GAHelper.LogEvent(string.Format("GKR-Start-{0}-{1} Overs-Match{2}", GameConstants.GetGKRVenue(), TournamentSettings.totalOversAvailable, GameConstants.GetGullyMatchNum()), "Bet Amount", BettingScreenScript.bettedAmount.ToString());
            GAHelper.LogEvent(string.Format("GKR-Start-{0}-{1} Overs-Match{2}", GameConstants.GetGKRVenue(), TournamentSettings.totalOversAvailable, GameConstants.GetGullyMatchNum()), "Source", EndScreenRematchScript.START_SOURCE);
        }

        // Reset after logging, so the logged source is the one set before this match, and the next
        // match reports LevelSelect unless something sets it again.
        EndScreenRematchScript.START_SOURCE = "LevelSelect";

    }

    void SetValues()
    {
        runsScoredWithCurrentBall = TournamentSettings.runsScoredWithCurrentBall;
        totalRunsOnBoard = TournamentSettings.totalRunsOnBoard;
        totalBallsAvailable = TournamentSettings.totalBallsAvailable;
        totalOversAvailable = TournamentSettings.totalOversAvailable;
        totalWicketsAvailable = TournamentSettings.totalWicketsAvailable;

    }


    void resetUmpire()
    {
        string gameMode = MatchConstants.getCurrentTournament();
        print("RESET UMPIRE" + PlayerPrefsX.GetBool("isUmpireHiredFor" + gameMode)); 
        // The flag key is per tournament, so a hired umpire is cleared at every match start. Start
        // calls this twice, and the second call only clears a flag set in between.
        if (PlayerPrefsX.GetBool("isUmpireHiredFor" + gameMode))
        {
            
            PlayerPrefsX.SetBool("isUmpireHiredFor" + gameMode, false);
        }
    }

	public void playBall ()
    {
        // Random.Range with ints excludes the maximum, so the first roll is 1 or 2 and the second
        // is 3 to 6, redrawn every ball. Example: if MatchPlay.GetTotalOvers() is 2, the first
        // roll is 2 and MatchPlay.GetBallsInOver() is 4, the train sound plays.
        int trainSoundOver1 = Random.Range(1, 3);
        int trainSoundOver2 = Random.Range(3, 7);

        if ((MatchPlay.GetTotalOvers() == trainSoundOver1 || MatchPlay.GetTotalOvers() == trainSoundOver2))
        {
            if (MatchPlay.GetBallsInOver() > 3)
            {

                trainSound.PlayTrainSound();
            }
        }

        print("TotalRunsOnBoard: " + totalRunsOnBoard + " runsScoredWithCurrentBall: " + runsScoredWithCurrentBall);
        // Passes totalRunsOnBoard as runsScored and totalBallsAvailable in the ballsBowled slot;
        // LoseScript compares runsScored with the target.
        Messenger.Broadcast<BallDeliveredEvent>(MatchEvents.BallDelivery, new BallDeliveredEvent(totalRunsOnBoard, totalBallsAvailable, totalWicketsAvailable));

    }

    public void lostMatch() {
        // LoseScript.Lose loads EndScene for this string.
        Messenger.Broadcast<string>(MatchEvents.Result, "Lose");
    }

    public void WinMatch()
    {
        print("Broadcast WIN");
        Messenger.Broadcast<string>(MatchEvents.Result, "Win");
    }

}
