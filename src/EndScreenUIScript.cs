/*
 * Runs the post-match end screen. Start picks a result panel from the current parent mode and the
 * win flag, updates tournament or gully progress, posts a score form and fetches leaderboard bests
 * in the background. Tournament results go through UpdateStats, which records team stats; the
 * stage and match cursor then moves on, knockout fixtures are filled from the standings, and
 * fixtures between CPU teams are played automatically, with progress persisted through
 * GameConstants. A gully win marks the next slot unlocked in a PlayerPrefs string array and
 * schedules a challenge notification; a gully loss rolls that array back to a checkpoint. The
 * public button handlers set back-navigation state in BackBtnHandler and reload the menu scene,
 * and the tournament handlers rely on Start having already loaded currentTourney.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Linq;
using CnControls;
using Prime31;
using UnityEngine.SceneManagement;


public class EndScreenUIScript : MonoBehaviour
{
  
    /// <summary>
    /// Result panels. Start activates at most one of them, and tournamentContinueButton can later
    /// swap the gully final panel for the all-gully one.
    /// </summary>
    public GameObject arcadeModeWinScreen;
    public GameObject tournamentModeWinScreen;
    public GameObject tournamentModeLoseScreen;
    public GameObject gullyKaRajaFinalWinScreen;
    public GameObject allGullyKaRajaFinalWinScreen;
    public GameObject tournamentModeFinalWinScreen;
    public GameObject cup1Object;
    public GameObject cup2Object;
    public GameObject cup3Object;
    public GameObject cup4Object;
    public GameObject cup5Object;
    public GameObject cup6Object;
    /// <summary>
    /// On a tournament final win, cupImage takes cups[CurrentTourneyIndex], so cups needs one
    /// sprite per tournament, in the same order as GameConstants.tournaMents.
    /// </summary>
    public Image cupImage;
    public Sprite[] cups;
    public Text txtCupText;

    /// <summary>
    /// Static, so it keeps its value after this screen closes. Start sets it to zero for every
    /// tournament result and to the fixture's winRewardCoins only on a win; arcade and gully
    /// results leave the previous value in place.
    /// </summary>
    public static int rewardCoins = 0;

    /// <summary>
    /// Reference into GameConstants.tournaMents taken in Start. Every progress method changes it in
    /// place, and tournamentFinalResultFunction fetches it again after a reload.
    /// </summary>
    TournamentInfo currentTourney;

    /// <summary>
    /// Waits a moment in real time, so the timeScale set in Start does not affect it, then
    /// subscribes the handlers before sending each leaderboard request so that no response arrives
    /// unhandled. Each pair of handlers removes both its success and its failure handler, so each
    /// request is handled only once.
    /// </summary>
    private IEnumerator GetLBScores()
    {
        yield return new WaitForSecondsRealtime(0.01f);
        GPGManager.loadCurrentPlayerLeaderboardScoreFailedEvent += GPGManager_loadCurrentPlayerLeaderboardScoreFailedEvent;
        GPGManager.loadCurrentPlayerLeaderboardScoreSucceededEvent += GPGManager_loadCurrentPlayerLeaderboardScoreSucceededEvent;
        PlayGameServices.loadCurrentPlayerLeaderboardScore("YOUR_LEADERBOARD_ID", GPGLeaderboardTimeScope.AllTime, false);

        GPGManager.loadScoresFailedEvent += GPGManager_loadScoresFailedEvent;
        GPGManager.loadScoresSucceededEvent += GPGManager_loadScoresSucceededEvent;
        PlayGameServices.loadScoresForLeaderboard("YOUR_LEADERBOARD_ID", GPGLeaderboardTimeScope.AllTime, false, false);
    }

    /// <summary>
    /// On failure both current-player handlers are removed and ArcadeMatchUIScript.myBest keeps its
    /// previous value.
    /// </summary>
    void GPGManager_loadCurrentPlayerLeaderboardScoreFailedEvent(string arg1, string arg2)
    {
        GPGManager.loadCurrentPlayerLeaderboardScoreFailedEvent -= GPGManager_loadCurrentPlayerLeaderboardScoreFailedEvent;
        GPGManager.loadCurrentPlayerLeaderboardScoreSucceededEvent -= GPGManager_loadCurrentPlayerLeaderboardScoreSucceededEvent;
    }

    /// <summary>
    /// Takes the highest value in the returned scores; DefaultIfEmpty makes an empty list give 0
    /// instead of throwing. Example: values 120, 340 and 95 give worldsBest 340. The cast truncates
    /// to int.
    /// </summary>
    void GPGManager_loadScoresSucceededEvent(System.Collections.Generic.List<GPGScore> scores)
    {
        GPGManager.loadScoresFailedEvent -= GPGManager_loadScoresFailedEvent;
        GPGManager.loadScoresSucceededEvent -= GPGManager_loadScoresSucceededEvent;
        ArcadeMatchUIScript.worldsBest = (int)scores.Select(s => s.value).DefaultIfEmpty().Max();
    }

    /// <summary>
    /// On failure both score-list handlers are removed and ArcadeMatchUIScript.worldsBest keeps its
    /// previous value.
    /// </summary>
    void GPGManager_loadScoresFailedEvent(string arg1, string arg2)
    {
        GPGManager.loadScoresFailedEvent -= GPGManager_loadScoresFailedEvent;
        GPGManager.loadScoresSucceededEvent -= GPGManager_loadScoresSucceededEvent;
    }

    /// <summary>
    /// Stores the player's own all-time score, truncated to int, after removing both handlers.
    /// </summary>
    void GPGManager_loadCurrentPlayerLeaderboardScoreSucceededEvent(GPGScore score)
    {
        GPGManager.loadCurrentPlayerLeaderboardScoreFailedEvent -= GPGManager_loadCurrentPlayerLeaderboardScoreFailedEvent;
        GPGManager.loadCurrentPlayerLeaderboardScoreSucceededEvent -= GPGManager_loadCurrentPlayerLeaderboardScoreSucceededEvent;
        ArcadeMatchUIScript.myBest = (int)score.value;
    }


    /// <summary>
    /// Awake shows the banner and the interstitial before Start runs; Start turns the banner on
    /// again.
    /// </summary>
    void Awake()
    {
        AdMaker.ToggleBanner(true);

        CallInterstitial();
    }
    // Use this for initialization
    void Start()
    {
        // The leaderboard fetch is started first. It runs as a coroutine and does not hold up the
        // result logic below.
        StartCoroutine(GetLBScores());
        // Read for every mode, not only tournaments, so CurrentTourneyIndex must be a valid index
        // into tournaMents even after arcade or gully matches.
        currentTourney = GameConstants.tournaMents[GameConstants.CurrentTourneyIndex];
        // Game time runs slightly slower on this screen; the waits used here are in real time, so
        // they are unaffected.
        Time.timeScale = 0.9f;

        AdMaker.ToggleBanner(true);

        SoundManager.PlayMainScore() ;

        // Either arcade case, ArcadeMode1 or any other arcade sub-mode, shows the same win panel
        // and posts no score.
        if (GameConstants.currentParentMode == GameConstants.GameModes.ArcadeMode && GameConstants.currentMode != ModesEnum.ArcadeMode1)
        {
            arcadeModeWinScreen.SetActive(true);
        }
        else if (GameConstants.currentParentMode == GameConstants.GameModes.ArcadeMode && GameConstants.currentMode == ModesEnum.ArcadeMode1)
        {
            arcadeModeWinScreen.SetActive(true);
        }
        else if (GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode)
        {
            // Zeroed first, so a tournament loss reports no coins.
            rewardCoins = 0;
            if (MatchConstants.isCurrentMatchWin)
            {
                // The fixture at the current stage and match is the one just played. The user's
                // team is team index 0, so on a win 0 is recorded as the winner.
                Fixture fixture = currentTourney.stageFixtures[currentTourney.currentStage][currentTourney.currentMatch];
                UpdateStats(fixture, 0);
                rewardCoins = fixture.winRewardCoins;
                // The score argument is 2 for a win and 0 for a loss, in both tournament and gully
                // modes.
                StartCoroutine(PostScore (2));
                // The final is the last match of the last stage. Example: with three stageNames,
                // currentStage 2 and one fixture in that stage, match 0 counts as the final.
                if (currentTourney.currentStage == currentTourney.stageNames.Length - 1 &&
                    currentTourney.currentMatch == currentTourney.stageFixtures[currentTourney.currentStage].Count - 1)
                {
                    tournamentModeFinalWinScreen.SetActive(true);
					cupImage.sprite = cups[GameConstants.CurrentTourneyIndex];
					txtCupText.text = string.Format("You've won the\n{0}",currentTourney.name );
                    // Reloads the tournament and marks it Won; the cursor is not advanced for a
                    // final.
                    tournamentFinalResultFunction();
                    // The analytics label joins the fixed prefix with the tournament name.
                    GAHelper.LogEvent("Congratulation Popup","TM-"+currentTourney.name);
                }
                else
                {
                    // On the last match of a non-final stage the cursor moves to the next stage at
                    // match 0, and that stage's indirect fixtures are resolved from the current
                    // standings. Otherwise the match index goes up by one. Example: stage 0 with 6
                    // fixtures at match 5 moves to stage 1, match 0.
                    if (currentTourney.currentStage != currentTourney.stageNames.Length - 1 &&
                        currentTourney.currentMatch == currentTourney.stageFixtures[currentTourney.currentStage].Count - 1)
                    {
                        currentTourney.currentStage++;
                        currentTourney.currentMatch = 0;
                        ProcessIndirectFixtures();
                    }
                    else if(currentTourney.currentMatch != currentTourney.stageFixtures[currentTourney.currentStage].Count - 1)
                    {
                        currentTourney.currentMatch++;
                    }
                    tournamentModeWinScreen.SetActive(true);
                    // The cursor has already moved, so the CPU simulation starts from the next
                    // fixture after the user's match.
                    tournamentModeWinFunction();
                }
                // Returning here skips checkifAllWon and the achievements broadcast for tournament
                // wins only.
                return;
            }
            else
            {
                StartCoroutine(PostScore(0));
                Fixture fixture = currentTourney.stageFixtures[currentTourney.currentStage][currentTourney.currentMatch];
                // On a loss the winner is whichever side is not team 0. Example: team1Index 0 and
                // team2Index 4 give winner 4. The cursor is not moved here;
                // tournamentModeLoseFunction does that when a lose button is pressed.
                UpdateStats(fixture, (fixture.team1Index != 0 ? fixture.team1Index : fixture.team2Index));
                tournamentModeLoseScreen.SetActive(true);
            }
        }   

        else if (GameConstants.currentParentMode == GameConstants.GameModes.GullyKaRajaMode)
        {
            Debug.Log("END SCREEN" + MatchConstants.gully1MatchNumber);
            if (MatchConstants.isCurrentMatchWin)
            {
                StartCoroutine(PostScore(2));
                // A value of 15 from GameConstants.GetGullyMatchNum is treated as the completed
                // ladder: the achievement flag for the current gully sub-mode is set and the final
                // panel is shown.
                if (GameConstants.GetGullyMatchNum() == 15)
                {
                    if (GameConstants.currentMode==ModesEnum.Gully1)
                    {
                        AchievementsScript.isGully1CompletedAchieved = true;
                    }
                    else if (GameConstants.currentMode == ModesEnum.Gully2)
                    {
                        AchievementsScript.isGully2CompletedAchieved = true;
                    }
                    else if (GameConstants.currentMode == ModesEnum.Gully3)
                    {
                        AchievementsScript.isGully3CompletedAchieved = true;
                    }
                    gullyKaRajaFinalWinScreen.SetActive(true);
                    gullyKaRajaFinalWinFunction();
                }
                else
                {
                    
                    // A gully win that is not the last match reuses the tournament win panel, and
                    // gullyKaRajaWinFunction unlocks the next slot straight away.
                    tournamentModeWinScreen.SetActive(true);
                    gullyKaRajaWinFunction();
                }
        }
            else
            {
                StartCoroutine(PostScore(0));
                // A gully loss only shows the panel; the rollback to a checkpoint waits for
                // tourneyLoseLS or tournamentLoseContinueButton.
                tournamentModeLoseScreen.SetActive(true);
            }
        }

        // Reached for arcade results, gully results and tournament losses.
        checkifAllWon();

        Messenger.Broadcast("showachievements", "show");
    }

    /// <summary>
    /// Builds a form with the player id, the team name stored in PlayerPrefs and the score, with
    /// the platform field fixed to android. It waits for the request to finish and only logs the
    /// outcome; a failed post is not retried.
    /// </summary>
    private IEnumerator PostScore(int score)
    {
        Debug.Log("MPID: " + GameConstants.MyPlayerID);
        WWWForm form = new WWWForm();
        form.AddField("contestMode", "submit");
        form.AddField("game_id", "gully_cricket");
        form.AddField("googleId", GameConstants.MyPlayerID);
        form.AddField("googleName", PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_TEAM));
        form.AddField("score", score);
        form.AddField("osv", "android");


        // The request starts when it is constructed; the yield below suspends the coroutine until
        // it finishes or fails.
        WWW w = new WWW("http://s01.scores.example/submit", form);

        yield return w;
        if (string.IsNullOrEmpty(w.error))
        {
            Debug.Log("Score Posted: " + w.text);
        }
        else
        {
            Debug.Log("ERROR POSTing Score: " + w.error);
        }

    }

    /// <summary>
    /// Both teams gain one match; the winner gains one win and two points; the other side of the
    /// fixture gains one loss. The result is persisted straight away. winnerIndex is expected to be
    /// one of the fixture's two team indexes. Example: team1 0, team2 3 and winner 0 give team 0
    /// one match, one win and two points, and team 3 one match and one loss.
    /// </summary>
    private void UpdateStats(Fixture currentFixture, int winnerIndex)
    {
        currentFixture.winnerIndex = winnerIndex;
        currentTourney.teams[currentFixture.team1Index].TeamMatches += 1;
        currentTourney.teams[currentFixture.team2Index].TeamMatches += 1;
        currentTourney.teams[currentFixture.winnerIndex].teamMatchesWon += 1;
        currentTourney.teams[currentFixture.winnerIndex].TeamPoints += 2;
        currentTourney.teams[currentFixture.winnerIndex == currentFixture.team1Index ? currentFixture.team2Index : currentFixture.team1Index].teamMatchesLost += 1;

        GameConstants.PersistTourneyProgress();
    }

    /// <summary>
    /// Walks the current stage from the cursor and settles each fixture between two CPU teams by a
    /// coin flip. It stops at the first fixture that involves team 0, which is the user's next
    /// match. When the final stage's last fixture is simulated, neither branch moves the cursor and
    /// the loop ends.
    /// </summary>
    private void SimulateCPUMatchesIfAny()
    {
        var currentFixtures = currentTourney.stageFixtures[currentTourney.currentStage];

        for (int i = currentTourney.currentMatch; i < currentFixtures.Count; i++)
        {
            var fixture = currentFixtures[i];
            if(fixture.team1Index == 0 || fixture.team2Index == 0)
            {
                break;
            }
            // Random.Range with int bounds excludes the maximum, so the index is 0 or 1 and picks
            // team1 or team2 with equal odds.
            int winnerIndex = new int[]{ fixture.team1Index, fixture.team2Index }[UnityEngine.Random.Range(0, 2)];
            
            UpdateStats(fixture, winnerIndex);

            // Uses the same cursor rule as Start. When a stage ends, the fixture list is switched
            // to the new stage, and i is set to -1 so the loop's i++ restarts at fixture 0.
            if (currentTourney.currentStage != currentTourney.stageNames.Length - 1 &&
                currentTourney.currentMatch == currentTourney.stageFixtures[currentTourney.currentStage].Count - 1)
            {
                currentTourney.currentStage++;
                currentTourney.currentMatch = 0;
                ProcessIndirectFixtures();
                currentFixtures = currentTourney.stageFixtures[currentTourney.currentStage];
                i = -1;

                //If stage was group stage, reset points
                if (currentTourney.currentStage == currentTourney.stageNames.Length - 2)
                {
                    ResetScores();
                }
            }
            else if (currentTourney.currentMatch != currentTourney.stageFixtures[currentTourney.currentStage].Count - 1)
            {
                currentTourney.currentMatch++;
            }
        }

        GameConstants.PersistTourneyProgress();
    }

    /// <summary>
    /// Zeroes all four counters for every team in the tournament, whatever its group.
    /// </summary>
    private void ResetScores()
    {
        foreach (var team in currentTourney.teams)
        {
            team.TeamPoints = 0;
            team.TeamMatches = 0;
            team.teamMatchesWon = 0;
            team.teamMatchesLost = 0;
        }
    }

    /// <summary>
    /// For each fixture in the current stage still flagged isIndirect, fills in both teams by their
    /// rank in the points table, using 1-based ranks. If either group name is set, ranking is
    /// within that group; otherwise it is across all teams. Example: group points 6, 4 and 2 with
    /// team1Rank 2 pick the team on 4. OrderByDescending is stable, so tied teams keep their list
    /// order. A rank larger than the ranked list throws ArgumentOutOfRangeException.
    /// </summary>
    private void ProcessIndirectFixtures()
    {
        foreach (var fixture in currentTourney.stageFixtures[currentTourney.currentStage])
        {
            if (fixture.isIndirect)
            {
                if(!string.IsNullOrEmpty(fixture.team1Group) || !string.IsNullOrEmpty(fixture.team2Group))
                {
                    var team1 = currentTourney.teams.Where(t => t.groupName == fixture.team1Group).OrderByDescending(t => t.TeamPoints).ToList()[fixture.team1Rank - 1];
                    var team2 = currentTourney.teams.Where(t => t.groupName == fixture.team2Group).OrderByDescending(t => t.TeamPoints).ToList()[fixture.team2Rank - 1];

                    fixture.team1Name = team1.TeamName;
                    fixture.team2Name = team2.TeamName;

                    // Names and indexes are both stored because the stats code works with team
                    // indexes while the fixture also carries team names.
                    fixture.team1Index = currentTourney.teams.IndexOf(team1);
                    fixture.team2Index = currentTourney.teams.IndexOf(team2);
                }
                else
                {
                    var team1 = currentTourney.teams.OrderByDescending(t => t.TeamPoints).ToList()[fixture.team1Rank - 1];
                    var team2 = currentTourney.teams.OrderByDescending(t => t.TeamPoints).ToList()[fixture.team2Rank - 1];

                    fixture.team1Name = team1.TeamName;
                    fixture.team2Name = team2.TeamName;

                    fixture.team1Index = currentTourney.teams.IndexOf(team1);
                    fixture.team2Index = currentTourney.teams.IndexOf(team2);
                }

                // Clearing the flag means later stage changes never re-pair a fixture that has
                // already been resolved.
                fixture.isIndirect = false;
            }
        }
    }

    /// <summary>
    /// Sets the win-all flag only when all six mode flags are true; it never clears it.
    /// </summary>
    private void checkifAllWon()
    {
        if (AchievementsScript.isMaiKaLaalCompleted 
            && AchievementsScript.isBaapKaAshirwadCompleted
            && AchievementsScript.isDushmanKiGullyCompleted
            && AchievementsScript.isGully1CompletedAchieved
            && AchievementsScript.isGully2CompletedAchieved
            && AchievementsScript.isGully3CompletedAchieved
            )
        {
            AchievementsScript.isWinAllModesAchieved = true;
        }
    }

    /// <summary>
    /// Public, so a UI button can show an interstitial on demand; Awake also calls it once.
    /// </summary>
    public void CallInterstitial()
    {
        AdMaker.ShowInterstitial();
    }

    /// <summary>
    /// In tournament mode this prepares the menu to open on the tournament screen. In every other
    /// mode it hands over to tournamentContinueButton.
    /// </summary>
    public void tourneyWinContinue()
    {
       
        if (GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode)
        {
            BackBtnHandler.previousScreen = ScreensEnum.EndScreen;
            BackBtnHandler.currentScreen = ScreensEnum.TournamentModeSreen;
            GameConstants.ShowTourneyScreen = true;
            SceneManager.LoadScene("MenuScene");
        }
        else
        {
            tournamentContinueButton();
        }
    }
    /// <summary>
    /// In arcade mode it asks the menu to open the arcade screen. In gully mode, if the final panel
    /// is showing and all three gully sub-modes are won, it switches to the all-gully panel and
    /// stays in this scene. Otherwise it returns to the gully main screen or the menu.
    /// </summary>
    public void tournamentContinueButton()
    {
        GAHelper.LogEvent("End Screen - Button Tap", "Level Select");
        if (GameConstants.currentParentMode == GameConstants.GameModes.ArcadeMode)
        {
            GameConstants.ShowArcadeScreen = true;
            Application.LoadLevel("MenuScene");
        }
        if (GameConstants.currentParentMode ==  GameConstants.GameModes.TournamentMode)
        {
            Application.LoadLevel("MenuScene");
        }
        else if (GameConstants.currentParentMode == GameConstants.GameModes.GullyKaRajaMode)
        {

            if (gullyKaRajaFinalWinScreen.activeSelf)
            {
                if (MatchConstants.hasWonGully1 && MatchConstants.hasWonGully2 && MatchConstants.hasWonGully3)
                {
                    gullyKaRajaFinalWinScreen.SetActive(false);
                    allGullyKaRajaFinalWinScreen.SetActive(true);

                    // All three gully ladders have their won flags, match counters, opponent
                    // counters and status cleared, so each can be played again from match 0.
                    MatchConstants.hasWonGully1 = false;
                    MatchConstants.hasWonGully2 = false;
                    MatchConstants.hasWonGully3 = false;

                    MatchConstants.gully1MatchNumber = 0;
                    MatchConstants.gully2MatchNumber = 0;
                    MatchConstants.gully3MatchNumber = 0;

                    MatchConstants.gully1OpponentMatchNumber = 0;
                    MatchConstants.gully2OpponentMatchNumber = 0;
                    MatchConstants.gully3OpponentMatchNumber = 0;

                    MatchConstants.gully1CurrentStatus = 0;
                    MatchConstants.gully2CurrentStatus  = 0;
                    MatchConstants.gully3CurrentStatus = 0;
                }
                else {
                    BackBtnHandler.currentScreen = ScreensEnum.GullyKaRajaMainScreen;
                    Application.LoadLevel("MenuScene");
                }
            }
            else
            {
                Application.LoadLevel("MenuScene");
            }
        }
    }




    /// <summary>
    /// In tournament mode it applies the loss to the cursor and simulation, then opens the menu on
    /// the tournament screen. In gully mode it rolls progress back to the checkpoint before
    /// reloading the menu.
    /// </summary>
    public void tourneyLoseLS()
    {
        if (GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode)
        {
            tournamentModeLoseFunction();
            BackBtnHandler.previousScreen = ScreensEnum.EndScreen;
            BackBtnHandler.currentScreen = ScreensEnum.TournamentModeSreen;
            GameConstants.ShowTourneyScreen = true;
            SceneManager.LoadScene("MenuScene");
        }
        else if(GameConstants.currentParentMode == GameConstants.GameModes.GullyKaRajaMode)
        {
            gullyKaRajaLoseFunction();
            gullyKaRajaResetFunction();
        }
    }

    /// <summary>
    /// Applies the same loss handling as tourneyLoseLS but loads the menu without setting
    /// ShowTourneyScreen. Each call moves the tournament cursor and runs the simulation, so only
    /// one lose handler should run per result.
    /// </summary>
    public void tournamentLoseContinueButton()
    {
        Debug.Log("TOURNMANENT LOSE CONTROL" + GameConstants.currentParentMode);
            if (GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode)
            {
                tournamentModeLoseFunction();
            }
            else if (GameConstants.currentParentMode == GameConstants.GameModes.GullyKaRajaMode)
            {
                gullyKaRajaLoseFunction();
            }
            Application.LoadLevel("MenuScene"); 
    }

    /// <summary>
    /// Start has already moved the cursor past the user's match; this announces the Win result and
    /// simulates CPU fixtures up to the user's next match.
    /// </summary>
    void tournamentModeWinFunction()
    {
        BackBtnHandler.previousScreen = ScreensEnum.EndScreen;
        BackBtnHandler.currentScreen = ScreensEnum.TournamentMainScreen;
        Messenger.Broadcast<string>("CALCULATE_TOURNEY_RESULTS", "Win");
        SimulateCPUMatchesIfAny();
    }

    /// <summary>
    /// Button handler for the final win panel: opens the menu on the mode-select screen with the
    /// tournament screen flag set.
    /// </summary>
    public void tournamentModeFinalWinFunction()
    {
        BackBtnHandler.currentScreen = ScreensEnum.SelectModeScreen;
        GameConstants.ShowTourneyScreen = true;       
        Application.LoadLevel("MenuScene");
    }
	/// <summary>
	/// Reloads the current tournament through GameConstants and then reads the entry again, so the
	/// status change below lands on the reloaded entry before it is persisted.
	/// </summary>
	public void tournamentFinalResultFunction()
	{
		GameConstants.ReloadCurrentTourney();
		currentTourney = GameConstants.tournaMents[GameConstants.CurrentTourneyIndex];
		currentTourney.status = TourneyStatus.Won;
		currentTourney.lastStatus = TourneyStatus.Won;
		GameConstants.PersistTourneyProgress();
	}

    void arcadeModeWinFunction()
    {
    }

    /// <summary>
    /// For the current gully sub-mode this marks the slot just played as won and the next one as
    /// unlocked, and raises the opponent counter. While the match number is below 14 it takes the
    /// next opponent's name from the stored opponents array, otherwise an empty string. It then
    /// raises the match number and saves the status array. Example: match number 4 sets status[4]
    /// to won and status[5] to unlocked, takes opponent 5, and leaves match number 5. The status
    /// array needs at least matchNumber + 2 entries.
    /// </summary>
    void gullyKaRajaWinFunction() {
        
        BackBtnHandler.previousScreen = ScreensEnum.EndScreen;
        BackBtnHandler.currentScreen = ScreensEnum.GullyKaRajaMainScreen;
        if (GameConstants.currentMode == ModesEnum.Gully1)
        {
            string[] status = PlayerPrefsX.GetStringArray(PlayerPrefTerms.GULLY1_MATCH_STATUS);
            status[MatchConstants.gully1MatchNumber] = "won";
            status[(MatchConstants.gully1MatchNumber) + 1] = "unlocked";
            MatchConstants.gully1OpponentMatchNumber += 1;
            if (MatchConstants.gully1MatchNumber<14)
            {
                MatchConstants.nextOpponentTeam = PlayerPrefsX.GetStringArray(PlayerPrefTerms.GULLY1_OPPONENTS)[(MatchConstants.gully1MatchNumber) + 1];
            }
            else
            {
                MatchConstants.nextOpponentTeam = string.Empty;
            }
            // The previous challenge notification is cancelled first, so at most one is ever
            // scheduled, and none once the last opponent is beaten.
            EtceteraAndroid.cancelNotification(MatchConstants.gullykaRajaNotification);
            if (MatchConstants.nextOpponentTeam != string.Empty)
            {
                MatchConstants.gullykaRajaNotification = EtceteraAndroid.scheduleNotification(DynamicConstants.localPNSTiming, "Gully ka Raja Challenge", MatchConstants.nextOpponentTeam + " is challenging you", MatchConstants.nextOpponentTeam + " is challenging you", string.Empty, "small_icon", "large_icon", -1);
            }
            MatchConstants.gully1MatchNumber += 1;
            // The status array is saved last; the match counters change only in memory here.
            PlayerPrefsX.SetStringArray(PlayerPrefTerms.GULLY1_MATCH_STATUS, status);

        }
        else if (GameConstants.currentMode == ModesEnum.Gully2)
        {
            string[] status = PlayerPrefsX.GetStringArray(PlayerPrefTerms.GULLY2_MATCH_STATUS);
            status[MatchConstants.gully2MatchNumber] = "won";
            status[(MatchConstants.gully2MatchNumber)+1] = "unlocked";
            MatchConstants.gully2OpponentMatchNumber += 1;
            if (MatchConstants.gully2MatchNumber < 14)
            {
                MatchConstants.nextOpponentTeam = PlayerPrefsX.GetStringArray(PlayerPrefTerms.GULLY2_OPPONENTS)[(MatchConstants.gully2MatchNumber) + 1];
            }
            else
            {
                MatchConstants.nextOpponentTeam = string.Empty;
            }
            EtceteraAndroid.cancelNotification(MatchConstants.gullykaRajaNotification);
            if (MatchConstants.nextOpponentTeam != string.Empty)
            {
                MatchConstants.gullykaRajaNotification = EtceteraAndroid.scheduleNotification(DynamicConstants.localPNSTiming, "Gully ka Raja Challenge", MatchConstants.nextOpponentTeam + " is challenging you", MatchConstants.nextOpponentTeam + " is challenging you", string.Empty, "small_icon", "large_icon", -1);
            }
            MatchConstants.gully2MatchNumber += 1;
            PlayerPrefsX.SetStringArray(PlayerPrefTerms.GULLY2_MATCH_STATUS, status);
        }
        else if (GameConstants.currentMode == ModesEnum.Gully3)
        {
            string[] status = PlayerPrefsX.GetStringArray(PlayerPrefTerms.GULLY3_MATCH_STATUS);
            status[MatchConstants.gully3MatchNumber] = "won";
            status[(MatchConstants.gully3MatchNumber)+1] = "unlocked";
            MatchConstants.gully3OpponentMatchNumber += 1;
            if (MatchConstants.gully3MatchNumber < 14)
            {
                MatchConstants.nextOpponentTeam = PlayerPrefsX.GetStringArray(PlayerPrefTerms.GULLY3_OPPONENTS)[(MatchConstants.gully3MatchNumber) + 1];
            }
            else
            {
                MatchConstants.nextOpponentTeam = string.Empty;
            }
            EtceteraAndroid.cancelNotification(MatchConstants.gullykaRajaNotification);
            if (MatchConstants.nextOpponentTeam != string.Empty)
            {
                MatchConstants.gullykaRajaNotification = EtceteraAndroid.scheduleNotification(DynamicConstants.localPNSTiming, "Gully ka Raja Challenge", MatchConstants.nextOpponentTeam + " is challenging you", MatchConstants.nextOpponentTeam + " is challenging you", string.Empty, "small_icon", "large_icon", -1);
            }
            MatchConstants.gully3MatchNumber += 1;
            PlayerPrefsX.SetStringArray(PlayerPrefTerms.GULLY3_MATCH_STATUS, status);
        }
    }

    /// <summary>
    /// The loss stats were already recorded in Start. This announces the Lose result, moves the
    /// cursor by the same rule as a win, and simulates CPU fixtures, so the tournament carries on
    /// past the user's loss.
    /// </summary>
    void tournamentModeLoseFunction()
    {
        BackBtnHandler.previousScreen = ScreensEnum.EndScreen;
        BackBtnHandler.currentScreen = ScreensEnum.TournamentMainScreen;
        Messenger.Broadcast<string>("CALCULATE_TOURNEY_RESULTS", "Lose");

        if (currentTourney.currentStage != currentTourney.stageNames.Length - 1 &&
            currentTourney.currentMatch == currentTourney.stageFixtures[currentTourney.currentStage].Count - 1)
        {
            currentTourney.currentStage++;
            currentTourney.currentMatch = 0;
            ProcessIndirectFixtures();
        }
        else if (currentTourney.currentMatch != currentTourney.stageFixtures[currentTourney.currentStage].Count - 1)
        {
            currentTourney.currentMatch++;
        }
        SimulateCPUMatchesIfAny();
    }

    /// <summary>
    /// Rolls the current gully ladder back to the last checkpoint at or below the match number: 0,
    /// 3, 7, 11 and 14 for Gully1; 0, 5, 10 and 14 for Gully2; 0, 7 and 14 for Gully3. The whole
    /// 15-entry status array is rewritten with the slots before the checkpoint won, the checkpoint
    /// unlocked and the rest locked, and both counters are set to the checkpoint. Example: losing
    /// Gully1 at match 9 falls in 7 to 10 and resets to 7. A match number above 14 matches no
    /// branch and leaves everything as it was.
    /// </summary>
    void gullyKaRajaLoseFunction()
    {
        Debug.Log("GULLY KA RAJA LOSE" + MatchConstants.gully1MatchNumber);
        BackBtnHandler.previousScreen = ScreensEnum.EndScreen;
        BackBtnHandler.currentScreen = ScreensEnum.GullyKaRajaMainScreen;
        if (GameConstants.currentMode == ModesEnum.Gully1)
        {
            if (MatchConstants.gully1MatchNumber < 3)
            {
                string[] status = { "unlocked", "locked", "locked", "locked", "locked", "locked", "locked"
                                   , "locked", "locked", "locked", "locked", "locked", "locked", "locked", "locked" };
                PlayerPrefsX.SetStringArray(PlayerPrefTerms.GULLY1_MATCH_STATUS, status);
                MatchConstants.gully1MatchNumber = 0;
                MatchConstants.gully1OpponentMatchNumber = 0;
            }
            else if (MatchConstants.gully1MatchNumber >= 3 && MatchConstants.gully1MatchNumber < 7)
            {
                
                string[] status = { "won", "won", "won", "unlocked", "locked", "locked", "locked"
                                   , "locked", "locked", "locked", "locked", "locked", "locked", "locked", "locked" };
                PlayerPrefsX.SetStringArray(PlayerPrefTerms.GULLY1_MATCH_STATUS, status);
                MatchConstants.gully1MatchNumber = 3;
                MatchConstants.gully1OpponentMatchNumber = 3;
            }
            else if (MatchConstants.gully1MatchNumber >= 7 && MatchConstants.gully1MatchNumber < 11)
            {
                string[] status = { "won", "won", "won", "won", "won", "won", "won"
                                   , "unlocked", "locked", "locked", "locked", "locked", "locked", "locked", "locked" };
                PlayerPrefsX.SetStringArray(PlayerPrefTerms.GULLY1_MATCH_STATUS, status);
                MatchConstants.gully1MatchNumber = 7;
                MatchConstants.gully1OpponentMatchNumber = 7;
            }
            else if (MatchConstants.gully1MatchNumber >= 11 && MatchConstants.gully1MatchNumber < 14)
            {
                string[] status = { "won", "won", "won", "won", "won", "won", "won", "won", "won", "won", "won"
                                   , "unlocked", "locked", "locked", "locked" };
                PlayerPrefsX.SetStringArray(PlayerPrefTerms.GULLY1_MATCH_STATUS, status);
                MatchConstants.gully1MatchNumber = 11;
                MatchConstants.gully1OpponentMatchNumber = 11;

            }
            else if (MatchConstants.gully1MatchNumber == 14)
            {
                string[] status = { "won", "won", "won", "won", "won", "won", "won", "won", "won", "won", "won"
                                   , "won", "won", "won", "unlocked" };
                PlayerPrefsX.SetStringArray(PlayerPrefTerms.GULLY1_MATCH_STATUS, status);
                MatchConstants.gully1MatchNumber = 14;
                MatchConstants.gully1OpponentMatchNumber = 14;
            }
        }
        else if (GameConstants.currentMode == ModesEnum.Gully2)
        {
            if (MatchConstants.gully2MatchNumber < 5)
            {
                string[] status = { "unlocked", "locked", "locked", "locked", "locked", "locked", "locked"
                                   , "locked", "locked", "locked", "locked", "locked", "locked", "locked", "locked" };
                PlayerPrefsX.SetStringArray(PlayerPrefTerms.GULLY2_MATCH_STATUS, status);
                MatchConstants.gully2MatchNumber = 0;
                MatchConstants.gully2OpponentMatchNumber = 0;
            }
            else if (MatchConstants.gully2MatchNumber >= 5 && MatchConstants.gully2MatchNumber < 10)
            {
                string[] status = { "won", "won", "won", "won", "won", "unlocked", "locked", "locked", "locked"
                                   , "locked", "locked", "locked", "locked", "locked", "locked" };
                PlayerPrefsX.SetStringArray(PlayerPrefTerms.GULLY2_MATCH_STATUS, status);
                MatchConstants.gully2MatchNumber = 5;
                MatchConstants.gully2OpponentMatchNumber = 5;
            }
            else if (MatchConstants.gully2MatchNumber >= 10 && MatchConstants.gully2MatchNumber < 14)
            {
                string[] status = { "won", "won", "won", "won", "won", "won", "won", "won"
                                   , "won", "won", "unlocked", "locked", "locked", "locked", "locked" };
                PlayerPrefsX.SetStringArray(PlayerPrefTerms.GULLY2_MATCH_STATUS, status);
                MatchConstants.gully2MatchNumber = 10;
                MatchConstants.gully2OpponentMatchNumber = 10;
            }
            else if (MatchConstants.gully2MatchNumber == 14)
            {
                string[] status = { "won", "won", "won", "won", "won", "won"
                                   , "won", "won", "won", "won", "won", "won", "won", "won", "unlocked" };
                PlayerPrefsX.SetStringArray(PlayerPrefTerms.GULLY2_MATCH_STATUS, status);
                MatchConstants.gully2MatchNumber = 14;
                MatchConstants.gully2OpponentMatchNumber = 14;
            }
        }
        else if(GameConstants.currentMode == ModesEnum.Gully3)
        {
            if (MatchConstants.gully3MatchNumber < 7)
            {
                string[] status = { "unlocked", "locked", "locked", "locked", "locked", "locked", "locked"
                                   , "locked", "locked", "locked", "locked", "locked", "locked", "locked", "locked" };
                PlayerPrefsX.SetStringArray(PlayerPrefTerms.GULLY3_MATCH_STATUS, status);
                MatchConstants.gully3MatchNumber = 0;
                MatchConstants.gully3OpponentMatchNumber = 0;
            }
            else if (MatchConstants.gully3MatchNumber >= 7 && MatchConstants.gully3MatchNumber < 14)
            {

                string[] status = { "won", "won", "won", "won", "won", "won", "won"
                                   , "unlocked", "locked", "locked", "locked", "locked", "locked", "locked", "locked" };
                PlayerPrefsX.SetStringArray(PlayerPrefTerms.GULLY3_MATCH_STATUS, status);
                MatchConstants.gully3MatchNumber = 7;
                MatchConstants.gully3OpponentMatchNumber = 7;
            }
            else if (MatchConstants.gully3MatchNumber == 14)
            {
                string[] status = { "won", "won", "won", "won", "won", "won", "won", "won", "won", "won", "won"
                                   , "won", "won", "won", "unlocked" };
                PlayerPrefsX.SetStringArray(PlayerPrefTerms.GULLY3_MATCH_STATUS, status);
                MatchConstants.gully3MatchNumber = 14;
                MatchConstants.gully3OpponentMatchNumber = 14;
            }
        }
       
    }

    /// <summary>
    /// Marks the current gully sub-mode as won and returns its counters and status to 0, so the
    /// ladder starts again. tournamentContinueButton reads the three hasWonGully flags to decide
    /// whether to show the all-gully panel.
    /// </summary>
    public void gullyKaRajaFinalWinFunction()
    {
        if(GameConstants.currentMode==ModesEnum.Gully1)
        {
            MatchConstants.hasWonGully1 = true;
            MatchConstants.gully1MatchNumber = 0;
            MatchConstants.gully1OpponentMatchNumber = 0;
            MatchConstants.gully1CurrentStatus = 0;
        }
        else if (GameConstants.currentMode == ModesEnum.Gully2)
        {
            MatchConstants.hasWonGully2 = true;
            MatchConstants.gully2MatchNumber = 0;
            MatchConstants.gully2OpponentMatchNumber = 0;
            MatchConstants.gully2CurrentStatus = 0;
        }
        else if (GameConstants.currentMode == ModesEnum.Gully3)
        {
            MatchConstants.hasWonGully3 = true;
            MatchConstants.gully3MatchNumber = 0;
            MatchConstants.gully3OpponentMatchNumber = 0;
            MatchConstants.gully3CurrentStatus = 0;
        }
    }

    /// <summary>
    /// Only reloads the menu; callers must apply any progress changes first, as tourneyLoseLS does.
    /// </summary>
    public void gullyKaRajaResetFunction()
    {
        Application.LoadLevel("MenuScene");
    }
}
