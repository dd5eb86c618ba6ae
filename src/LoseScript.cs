/*
 * Ends a match as a loss. It listens for each delivered ball and for match results. After a
 * delivery it checks, per mode, whether wickets or balls have run out without the target being
 * reached. It then records the runs in MatchConstants.arcadeModeRuns and either shows the
 * innings-end display or loads EndScene directly. A "Lose" result from any broadcaster leads to
 * the same scene change.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoseScript : MonoBehaviour {

	public MatchPlay matchPlayer;
    /// <summary>
    /// Set only in tournament and GullyKaRaja modes, to "Out of Overs" or "Out of Wickets".
    /// </summary>
    public static string lostDueTo;

    void OnEnable()
	{
        Messenger.AddListener<BallDeliveredEvent>(MatchEvents.BallDelivery, onBallDeliveredFunction);
        Messenger.AddListener<string>(MatchEvents.Result, Lose);

        Messenger.MarkAsPermanent(MatchEvents.BallDelivery);
        Messenger.MarkAsPermanent(MatchEvents.Result);
    }

    void OnDisable()
    {
        Messenger.RemoveListener<BallDeliveredEvent>(MatchEvents.BallDelivery, onBallDeliveredFunction);
        Messenger.RemoveListener<string>(MatchEvents.Result, Lose);
    }

    void onBallDeliveredFunction(BallDeliveredEvent deliveryEvent)
    {
        // ArcadeMode2 ends only when wickets run out; balls and target are not checked.
        if (GameConstants.currentMode == ModesEnum.ArcadeMode2)
        {
            if (deliveryEvent.wicketsAvailable == 0)
            {
                print("BALL DELIVERY" + deliveryEvent.wicketsAvailable + MatchManagerScript.totalBallsAvailable);
                GAHelper.LogEvent("End Screen - AM", "AM Match Ended");
                MatchConstants.arcadeModeRuns = deliveryEvent.runsScored;
                Lose("Lose");
            }
        }
        else if (GameConstants.currentMode == ModesEnum.ArcadeMode1 || GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode || GameConstants.currentParentMode == GameConstants.GameModes.GullyKaRajaMode)
        {
            print("BALL DELIVERY TOURNAMENT" + deliveryEvent.wicketsAvailable + MatchManagerScript.totalBallsAvailable);
            // In these modes, running out of either wickets or balls ends the innings; a reached
            // target is WinScript's win.
            if ((deliveryEvent.wicketsAvailable == 0 || MatchManagerScript.totalBallsAvailable == 0) && (GameConstants.currentParentMode == GameConstants.GameModes.ArcadeMode || deliveryEvent.runsScored < TournamentSettings.opponentTarget))
            {
                // When wickets and balls both reach 0, this balls branch is taken. Example: a
                // target of 60 with 55 runs and no balls left reports Out of Overs. With 60 runs
                // the condition above is false and nothing happens here.
                if (MatchManagerScript.totalBallsAvailable == 0)
                {
                    if (GameConstants.currentParentMode != GameConstants.GameModes.ArcadeMode)
                    {
                        gaMatchLoseFunction("Out of Overs");
                    }
                    else
                    {
                        GAHelper.LogEvent("End Screen - AM", "AM Match Ended");
                    }
                        
                    MatchConstants.arcadeModeRuns = deliveryEvent.runsScored;
                    // Unlike the wickets branch, this goes through MatchPlay.DisplayLose with
                    // "Innings End" rather than calling Lose.
                    StartCoroutine(matchPlayer.DisplayLose("Innings End"));
                }
                else
                {
                    print("BALL DELIVERY" + deliveryEvent.wicketsAvailable + MatchManagerScript.totalBallsAvailable);
                    if (GameConstants.currentParentMode != GameConstants.GameModes.ArcadeMode)
                    {
                        gaMatchLoseFunction("Out of Wickets");
                    }
                    else
                    {
                        GAHelper.LogEvent("End Screen - AM", "AM Match Ended");
                    }
                    MatchConstants.arcadeModeRuns = deliveryEvent.runsScored;
                    Lose("Lose");
                }
            }
        }
    }
    public void Lose(string s)
    {
        GAHelper.LogEvent("End Screen", "Match Ended");
		// Only "Lose" changes scene; any other result string, such as the "Win" that
		// MatchManagerScript broadcasts, is only logged here.
		if (s == ("Lose"))
		{
            MatchConstants.isCurrentMatchWin = false;
            Application.LoadLevel ("EndScene");
		}
	}

    private void gaMatchLoseFunction(string losecondition)
    {
        if (GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode)
        {
            lostDueTo = losecondition;
        }
        else if (GameConstants.currentParentMode == GameConstants.GameModes.GullyKaRajaMode)
        {
            lostDueTo = losecondition;
        }
    }
}
