/*
 * Drives the end-of-match result screen and applies its rewards. On Start it reads the finished
 * match's state from shared static classes, credits or debits coins, adds runs to career totals,
 * submits leaderboard scores and logs analytics events. Arcade results pay two coins per run.
 * Tournament and GullyKaRajaMode results get their amount from getTournamentWiseCoins, which
 * writes it into the static coinsWonLost that updateScore then reads. After an arcade result, or a
 * win in the other two modes, it advances a rate-us counter and shows a popup at a threshold; the
 * popup's buttons hide it and can open GameConstants.Rate_Us_Link.
 */
using UnityEngine;
using UnityEngine.UI;
using Prime31;

public class WinUIScript : MonoBehaviour
{
    /// <summary>
    /// These are UI labels assigned in the Inspector. Only the ones for the current mode are
    /// written, and each shadow label copies its main label's text.
    /// </summary>
    public Text arcadeRunsText, arcadeRunsShadowText, rewardText, rewardShadowText, tournamentMatchWonText, tournamentMatchLoseText, tournamentModeRewardsText;
    /// <summary>
    /// Holds the result of the last coin calculation. It is static so getTournamentWiseCoins and
    /// coinsCalculation can set it without an instance, and it keeps its old value whenever neither
    /// of them assigns it.
    /// </summary>
    public static int coinsWonLost;
    public GameObject rateUsPopup;
    /// <summary>
    /// Cached in updateScore and used to build TournamentMode analytics event names.
    /// </summary>
    TournamentInfo currentTourney;
    // Use this for initialization
    void Start()
    {
        // Rewards are applied here, so they are granted once per lifetime of this component.
        // Disabling and re-enabling the object does not run Start again.
        updateScore();
    }

    public void updateScore()
    {
        if (GameConstants.currentParentMode == GameConstants.GameModes.ArcadeMode)
        {
            Debug.Log("ARCADE RUNS" + arcadeRunsText);

            arcadeRunsText.text = MatchConstants.arcadeModeRuns.ToString();
            arcadeRunsShadowText.text = arcadeRunsText.text;

            // Runs are added to the career total for every arcade result, even when currentMode is
            // neither arcade sub-mode and no coins are paid.
            CareerStatsScript.totalRunsScored = CareerStatsScript.totalRunsScored + MatchConstants.arcadeModeRuns;
            // Each arcade sub-mode pays two coins per run, added to both the balance and
            // EarnedCoins; for example, 37 runs gives 74 coins. Each sub-mode also keeps its own
            // cumulative run total, which is submitted as the leaderboard score.
            if (GameConstants.currentMode == ModesEnum.ArcadeMode1)
            {
                //Arcade 5 wickets
                StoreConstants.coinBalance = StoreConstants.coinBalance + MatchConstants.arcadeModeRuns * 2;
                GameConstants.EarnedCoins = GameConstants.EarnedCoins + (MatchConstants.arcadeModeRuns * 2);

                MatchConstants.arcadeMode5WicketsRuns = MatchConstants.arcadeMode5WicketsRuns + MatchConstants.arcadeModeRuns;
                PlayGameServices.submitScore("YOUR_LEADERBOARD_ID_ARCADE_5_WICKETS", MatchConstants.arcadeMode5WicketsRuns, string.Empty);
                rewardText.text = (MatchConstants.arcadeModeRuns * 2).ToString();
                rewardShadowText.text = rewardText.text;
                GAHelper.LogEvent("AM-End-" + MatchConstants.selectedVenue + "-5W", "Closing coin balance", StoreConstants.coinBalance.ToString());
                GAHelper.LogEvent("AM-End-" + MatchConstants.selectedVenue + "-5W", "Rewards", MatchConstants.arcadeModeRuns.ToString());
                GAHelper.LogEvent("AM-End-" + MatchConstants.selectedVenue + "-5W", "No of Wickets Down", MatchPlay.GetWicketsLost().ToString());
            }
            else if (GameConstants.currentMode == ModesEnum.ArcadeMode2)
            {
                //Arcade 1 wicket
                GameConstants.EarnedCoins = GameConstants.EarnedCoins + (MatchConstants.arcadeModeRuns * 2);
                StoreConstants.coinBalance = StoreConstants.coinBalance + MatchConstants.arcadeModeRuns * 2;
                MatchConstants.arcadeMode1WicketRuns = MatchConstants.arcadeMode1WicketRuns + MatchConstants.arcadeModeRuns;
                PlayGameServices.submitScore("YOUR_LEADERBOARD_ID_ARCADE_1_WICKET", MatchConstants.arcadeMode1WicketRuns, string.Empty);
                rewardText.text = (MatchConstants.arcadeModeRuns * 2).ToString();
                rewardShadowText.text = rewardText.text;
                // ArcadeMode2 also submits this match's runs on their own to a second leaderboard,
                // alongside the cumulative total.
                PlayGameServices.submitScore("YOUR_LEADERBOARD_ID_ARCADE_1_WICKET_MATCH", MatchConstants.arcadeModeRuns, string.Empty);
                GAHelper.LogEvent("AM-End-" + MatchConstants.selectedVenue + "-1W", "Closing coin balance", StoreConstants.coinBalance.ToString());
                GAHelper.LogEvent("AM-End-" + MatchConstants.selectedVenue + "-1W", "Rewards", MatchConstants.arcadeModeRuns.ToString());
                GAHelper.LogEvent("AM-End-" + MatchConstants.selectedVenue + "-1W", "No of Wickets Down", MatchPlay.GetWicketsLost().ToString());
            }
            // Every arcade result advances the rate-us counter, whether it is counted as a win or
            // not.
            CheckForRateUsPopup(GameConstants.currentParentMode);
        }
        else if (GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode ||
            GameConstants.currentParentMode == GameConstants.GameModes.GullyKaRajaMode)
        {
            // This lookup runs in GullyKaRajaMode too, so CurrentTourneyIndex must be a valid
            // index into tournaMents in both modes.
            currentTourney = GameConstants.tournaMents[GameConstants.CurrentTourneyIndex];
            CareerStatsScript.totalRunsScored += MatchManagerScript.totalRunsOnBoard;
            var WL = string.Empty;
            if (MatchConstants.isCurrentMatchWin)
            {
                tournamentMatchWonText.text = "WON BY " + MatchManagerScript.totalWicketsAvailable + " WICKETS";
                // This call must come before the label and balance updates, because it fills the
                // static coinsWonLost that the next lines read.
                getTournamentWiseCoins();
                tournamentModeRewardsText.text = coinsWonLost.ToString();

                StoreConstants.coinBalance = StoreConstants.coinBalance + coinsWonLost;
                GameConstants.EarnedCoins = GameConstants.EarnedCoins + coinsWonLost;
                WL = "Win";

                // In these two modes, only wins advance the rate-us counter.
                CheckForRateUsPopup(GameConstants.currentParentMode);
            }
            else
            {
                // The margin is target minus runs scored; for example, a target of 120 with 95 on
                // the board shows LOST BY 25 RUNS.
                tournamentMatchLoseText.text = "LOST BY " + (TournamentSettings.opponentTarget - MatchManagerScript.totalRunsOnBoard) + " RUNS";
                getTournamentWiseCoins();
                // A TournamentMode loss still pays the fixture's lose reward. A GullyKaRajaMode
                // loss removes the bet instead, so a bet of 100 lowers both the balance and
                // EarnedCoins by 100.
                if (GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode)
                {
                    StoreConstants.coinBalance = StoreConstants.coinBalance + coinsWonLost;
                    GameConstants.EarnedCoins = GameConstants.EarnedCoins + coinsWonLost;
                }
                else
                {
                    StoreConstants.coinBalance = StoreConstants.coinBalance - coinsWonLost;
                    GameConstants.EarnedCoins = GameConstants.EarnedCoins - coinsWonLost;
                }

                WL = "Lose";
            }
            if (GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode)
            {
                if (MatchConstants.isCurrentMatchWin)
                {
                    // Three events share one name, built from the result, tourney name, overs and
                    // match number, and differ only in their label and value. A loss logs a single
                    // event carrying LoseScript.lostDueTo instead.
                    GAHelper.LogEvent(string.Format("TM-{0} Match-{1}-{2} Overs-Match{3}", WL, currentTourney.name, TournamentSettings.totalOversAvailable, GameConstants.GetTourneyMatchNum(currentTourney)), "Closing Coin Balance", StoreConstants.coinBalance.ToString());
                    GAHelper.LogEvent(string.Format("TM-{0} Match-{1}-{2} Overs-Match{3}", WL, currentTourney.name, TournamentSettings.totalOversAvailable, GameConstants.GetTourneyMatchNum(currentTourney)), "Rewards", coinsWonLost.ToString());
                    GAHelper.LogEvent(string.Format("TM-{0} Match-{1}-{2} Overs-Match{3}", WL, currentTourney.name, TournamentSettings.totalOversAvailable, GameConstants.GetTourneyMatchNum(currentTourney)), "No of Wickets Down", MatchPlay.GetWicketsLost().ToString());

                }
                else
                {
                    GAHelper.LogEvent(string.Format("TM-{0} Match-{1}-{2} Overs-Match{3}", WL, currentTourney.name, TournamentSettings.totalOversAvailable, GameConstants.GetTourneyMatchNum(currentTourney)), LoseScript.lostDueTo);
                }
            }
            else if (GameConstants.currentParentMode == GameConstants.GameModes.GullyKaRajaMode)
            {
                if (MatchConstants.isCurrentMatchWin)
                {
                    // The win event name uses a literal Win where the loss event below uses WL,
                    // which holds Lose in that branch.
                    GAHelper.LogEvent(string.Format("GKR-Win-{0}-{1} Overs-Match{2}", GameConstants.GetGKRVenue(), TournamentSettings.totalOversAvailable, GameConstants.GetGullyMatchNum()), "Closing Coin Balance", StoreConstants.coinBalance.ToString());
                    GAHelper.LogEvent(string.Format("GKR-Win-{0}-{1} Overs-Match{2}", GameConstants.GetGKRVenue(), TournamentSettings.totalOversAvailable, GameConstants.GetGullyMatchNum()), "Rewards", coinsWonLost.ToString());
                    GAHelper.LogEvent(string.Format("GKR-Win-{0}-{1} Overs-Match{2}", GameConstants.GetGKRVenue(), TournamentSettings.totalOversAvailable, GameConstants.GetGullyMatchNum()), "No of Wickets Down", MatchPlay.GetWicketsLost().ToString());

                }
                else
                {
                    GAHelper.LogEvent(string.Format("GKR-{0}-{1}-{2} Overs-Match{3}", WL, GameConstants.GetGKRVenue(), TournamentSettings.totalOversAvailable, GameConstants.GetGullyMatchNum()), LoseScript.lostDueTo);
                }
            }
        }
    }

    void CheckForRateUsPopup(GameConstants.GameModes currentParentMode)
    {
        int currentCounter = 0;

        if (currentParentMode == GameConstants.GameModes.ArcadeMode)
        {
            // Arcade results have their own counter, while TournamentMode and GullyKaRajaMode
            // share one, so results from either of those two add to the same count.
            GameConstants.RateUsArcadeCounter = ++GameConstants.RateUsArcadeCounter;
            currentCounter = GameConstants.RateUsArcadeCounter;
        }
        else if (currentParentMode == GameConstants.GameModes.GullyKaRajaMode)
        {
            GameConstants.RateUsTourneyGKRCounter = ++GameConstants.RateUsTourneyGKRCounter;
            currentCounter = GameConstants.RateUsTourneyGKRCounter;
        }
        else if (currentParentMode == GameConstants.GameModes.TournamentMode)
        {
            GameConstants.RateUsTourneyGKRCounter = ++GameConstants.RateUsTourneyGKRCounter;
            currentCounter = GameConstants.RateUsTourneyGKRCounter;
        }

        // Because this is an exact equality, the popup appears only on the call where the counter
        // lands on SHOWRATEUSAFTER. With a threshold of 5, the fifth counted result shows it and
        // the sixth onward do not.
        if (currentCounter == GameConstants.SHOWRATEUSAFTER)
        {
            ShowRateUsPopup();
        }
    }

    void ShowRateUsPopup(bool show = true)
    {
        // This event is logged on every call, so hiding the popup through Later or Rate Now also
        // logs it, next to their own events.
        GAHelper.LogEvent("Rate Us Popup");

        rateUsPopup.SetActive(show);
    }

    public void OnRatusLater()
    {
        GAHelper.LogEvent("Rate Us Popup", "Later");

        ShowRateUsPopup(false);
    }

    public void OnRatusNow()
    {
        GAHelper.LogEvent("Rate Us Popup", "Rate Now");

        // The popup is hidden first, then the rate link is opened with Application.OpenURL.
        ShowRateUsPopup(false);
        Application.OpenURL(GameConstants.Rate_Us_Link);
    }

    public static int getTournamentWiseCoins()
    {
        // In TournamentMode the amount comes from the current fixture, selected by the tourney's
        // currentStage and then currentMatch. The method returns here, before reaching the mode
        // chain below.
        if (GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode)
        {
            var currTourney = GameConstants.tournaMents[GameConstants.CurrentTourneyIndex];
            var currFixture = currTourney.stageFixtures[currTourney.currentStage][currTourney.currentMatch];

            var coins = MatchConstants.isCurrentMatchWin ? currFixture.winRewardCoins : currFixture.loseRewardCoins;

            coinsWonLost = coins;

            return coins;
        }
        else if (GameConstants.currentMode == ModesEnum.TournamentCup1)
        {
            // Other parent modes map each currentMode to a name and that mode's opponent match
            // number for coinsCalculation. A mode not listed leaves coinsWonLost unchanged, so the
            // previous result's amount is returned.
            coinsCalculation("Tournament 1", MatchConstants.tournament1OpponentMatchNumber);
        }
        else if (GameConstants.currentMode == ModesEnum.TournamentCup2)
        {
            coinsCalculation("Tournament 2", MatchConstants.tournament2OpponentMatchNumber);
        }
        else if (GameConstants.currentMode == ModesEnum.TournamentCup3)
        {
            coinsCalculation("Tournament 3", MatchConstants.tournament3OpponentMatchNumber);
        }
        else if (GameConstants.currentMode == ModesEnum.TournamentCup4)
        {
            coinsCalculation("Tournament 4", MatchConstants.tournament4OpponentMatchNumber);
        }
        else if (GameConstants.currentMode == ModesEnum.TournamentCup5)
        {
            coinsCalculation("Tournament 5", MatchConstants.tournament5OpponentMatchNumber);
        }
        else if (GameConstants.currentMode == ModesEnum.TournamentCup6)
        {
            coinsCalculation("Tournament 6", MatchConstants.tournament6OpponentMatchNumber);
        }
        else if (GameConstants.currentMode == ModesEnum.Gully1)
        {
            coinsCalculation("Gully 1", MatchConstants.gully1OpponentMatchNumber);
        }
        else if (GameConstants.currentMode == ModesEnum.Gully2)
        {
            coinsCalculation("Gully 2", MatchConstants.gully2OpponentMatchNumber);
        }
        else if (GameConstants.currentMode == ModesEnum.Gully3)
        {
            coinsCalculation("Gully 3", MatchConstants.gully3OpponentMatchNumber);
        }
        return coinsWonLost;
    }

    public static void coinsCalculation(string t_name, int match)
    {
        // Reads a PlayerPrefsX int array whose key is the name plus " Win Coins" or " Lose Coins",
        // indexed by match. For example, ("Tournament 2", 3) reads element 3 of "Tournament 2 Win
        // Coins" on a win. A match number past the array's end throws IndexOutOfRangeException.
        if (GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode)
        {
            if (MatchConstants.isCurrentMatchWin)
            {
                coinsWonLost = PlayerPrefsX.GetIntArray(t_name + " Win Coins")[match];
            }
            else
            {
                coinsWonLost = PlayerPrefsX.GetIntArray(t_name + " Lose Coins")[match];
            }
        }
        else if (GameConstants.currentParentMode == GameConstants.GameModes.GullyKaRajaMode)
        {
            // For example, a bet of 100 sets coinsWonLost to 200 on a win and to 100 on a loss.
            // updateScore adds the win amount and subtracts the loss amount. If the parent mode is
            // neither branch, coinsWonLost stays unchanged.
            if (MatchConstants.isCurrentMatchWin)
            {
                coinsWonLost = BettingScreenScript.bettedAmount * 2; // win reward 2x betted amount
            }
            else
            {
                coinsWonLost = BettingScreenScript.bettedAmount; // lose reward 1x betted amount
            }
        }
    }
}
