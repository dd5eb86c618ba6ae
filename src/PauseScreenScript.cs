/*
 * Runs the in-match pause menu and the scoreboard overlay, and handles leaving the match for the
 * menu, a rematch or the store. PauseGame is the single toggle. The pause button, Escape key and
 * app backgrounding all reach it. It freezes or resumes play through Time.timeScale and the static
 * GameConstants.isPaused flag that every handler here checks. The static
 * MatchConstants.showScoreBoard flag chooses whether a pause shows the scoreboard or the plain
 * pause panel. Leaving the match always resets timeScale and isPaused first, because those values
 * are global and would still freeze play in the next scene.
 */
using System.Collections;
using UnityEngine;

public class PauseScreenScript : MonoBehaviour

{
    public GameObject pauseScreen;
    public GameObject scoreboardScreen;
    public MatchPlay matchplayer;
    public GameObject loadingScreen;
    public UnityEngine.UI.Image soundOnSprite;
    public UnityEngine.UI.Image soundOffSprite;
    public GameSoundManager gameSoundMan;
    /// <summary>
    /// Edge latch for the Escape key. Holding Escape down pauses once, and the latch resets only
    /// when the key comes back up.
    /// </summary>
    public bool isBackLeft = true;

    /// <summary>
    /// Toggles between paused and playing. The log label and the sound toggle run on both branches,
    /// so the sound mutes on pause and comes back on resume.
    /// </summary>
    public void PauseGame()
    {
        if (!GameConstants.isPaused)
        {
            GameConstants.isPaused = true;

            // Stops the current delivery so no ball is left in play while paused.
            matchplayer.oppTeam.StopBall();


            Time.timeScale = 0; // freeze the gameplay
            if (MatchConstants.showScoreBoard)
            {
                scoreboardScreen.SetActive(true);
                // The remaining-target text is derived from the score. With a target of 150, 120
                // runs, 10 wickets available and 3 lost, it reads "Need 30 runs to win with 7
                // wickets in hand".
                matchplayer.tournamentUIScript.scoreboardRunsWicketsText.text = "Need " + (TournamentSettings.opponentTarget - MatchPlay.GetRuns()).ToString() + " runs to win with " + (TournamentSettings.totalWicketsAvailable - MatchPlay.GetWicketsLost()).ToString() + " wickets in hand";
            }
            else
            {
                pauseScreen.SetActive(true);
            }

        }
        else
        {
            // The resume path. Unpause itself neither clears isPaused nor restores timeScale.
            Unpause();
        }

        // isPaused has already been flipped at this point, so "Pause" is logged on entry and
        // "Resume" on exit.
        GAHelper.LogEvent("Pause", GameConstants.isPaused ? "Pause" : "Resume");

        gameSoundMan.ToggleGameSound();
    }

    void Start()
    {
        // Static flags survive scene loads, so this clears any scoreboard request left over from
        // an earlier match.
        MatchConstants.showScoreBoard = false;


        // Shows exactly one of the two sound icons to match the stored setting.
        if (GameConstants.soundsEnabled)
        {
            soundOnSprite.gameObject.SetActive(true);
            soundOffSprite.gameObject.SetActive(false);


        }
        else
        {
            soundOnSprite.gameObject.SetActive(false);
            soundOffSprite.gameObject.SetActive(true);
        }
    }


    /* FUNCTIONS TO BRING GAME BACK FROM PAUSED STATE */

    void Unpause()
    {
        if (scoreboardScreen.activeSelf)
        {
            scoreboardScreen.SetActive(false);
        }
        // Hands the resume over to the match's DisplayUnpause coroutine.
        StartCoroutine(matchplayer.DisplayUnpause());
        MatchConstants.showScoreBoard = false;
    }

    public void homePressed()
    {
        AdMaker.ToggleBanner(true);
        BackBtnHandler.currentScreen = ScreensEnum.TournamentMainScreen;
        // timeScale is global and would stay at 0 in the menu scene if it were not restored here.
        Time.timeScale = 1f;
        GameConstants.isPaused = false;
        GAHelper.LogEvent("Pause", "Home Button");
        if (GameConstants.currentParentMode == GameConstants.GameModes.ArcadeMode)
        {
            GameConstants.ShowArcadeScreen = true;
            Application.LoadLevel("MenuScene");
        }
        else if (GameConstants.currentParentMode == GameConstants.GameModes.GullyKaRajaMode)
        {
            // Gully mode overrides the tournament main screen chosen above.
            BackBtnHandler.currentScreen = ScreensEnum.GullyKaRajaMainScreen;
            Application.LoadLevel("MenuScene");
        }
        else
        {
            Application.LoadLevel("MenuScene");
        }
        CallInterstitial();
    }

    // Continues the match or goes back to the menu from the scoreboard
    public void ScoreBoardContinueOption(bool shouldContinue)
    {
        if (shouldContinue)
        {
            scoreboardScreen.SetActive(false);
            // Continuing from the scoreboard skips DisplayUnpause and resumes at once at 0.9 time
            // scale, not 1.
            Time.timeScale = 0.9f;
            GameConstants.isPaused = false;
            MatchConstants.showScoreBoard = false;
            // Pairs with the toggle in PauseGame so the sound comes back on.
            gameSoundMan.ToggleGameSound();
        }
        else
        {
            homePressed();
        }
    }

    /// <summary>
    /// Refreshes and shows the scoreboard without pausing or touching timeScale.
    /// </summary>
    public void ShowScoreboard()
    {
        matchplayer.tournamentUIScript.SetScoreboard();
        scoreboardScreen.SetActive(true);
        matchplayer.tournamentUIScript.scoreboardRunsWicketsText.text = "Need " + (TournamentSettings.opponentTarget - MatchPlay.GetRuns()).ToString() + " runs to win with " + (TournamentSettings.totalWicketsAvailable - MatchPlay.GetWicketsLost()).ToString() + " wickets in hand";
    }

    public void CloseScoreboard()
    {
        // If the pause panel is open underneath, closing only hides the scoreboard and returns to
        // that panel. Otherwise the scoreboard was the pause view itself, so play resumes.
        if (pauseScreen.activeInHierarchy)
        {
            scoreboardScreen.SetActive(false);
        }
        else
        {
            Unpause();
        }
    }

    public void ToggleSound()
    {
        SoundManager.ToggleSound(soundOnSprite, soundOffSprite);
    }


    public void moreGames()
    {
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            Application.OpenURL(GameConstants.More_Games_Link);
        }
        else
        {
            GameConstants.NoNetworkAvailable();
        }
    }

    void OnApplicationFocus(bool focus)
    {

    }

    void OnApplicationPause(bool paused)
    {
        // The isPaused check is needed because PauseGame toggles, and calling it while already
        // paused would resume the match.
        if (paused && !GameConstants.isPaused)
        {
            PauseGame();
        }
    }

    void Update()
    {
        if (isBackLeft && Input.GetKeyDown(KeyCode.Escape))
        {
            isBackLeft = false;
            // Escape only pauses. It never resumes.
            if (!GameConstants.isPaused)
            {
                PauseGame();
            }
        }
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            Debug.Log("DEBUG UP");
            isBackLeft = true;
        }
    }

    public void rematchButtonHandler()
    {
        // A rematch costs one from the stored balance. With no balance left, the store's rematch
        // screen opens over the match instead.
        if (StoreConstants.rematchesBalance > 0)
        {
            StoreConstants.rematchesBalance--;
            if (GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode)
            {
                // The tournament branch also resets the opponent target before logging.
                gaTournamentRematch();
            }
            else if (GameConstants.currentParentMode == GameConstants.GameModes.GullyKaRajaMode)
            {
                gaGullyRematch();

            }
            else if (GameConstants.currentParentMode == GameConstants.GameModes.ArcadeMode)
            {
                gaArcadeRematch();
            }
            EndScreenRematchScript.START_SOURCE = "Pause";
            // Passes through the Blank scene first, then StartMenuGame loads the match scene
            // asynchronously.
            Application.LoadLevel("Blank");
            StartCoroutine("StartMenuGame");
        }
        else
        {
            GameConstants.currentShopScreen = "RematchScreen";
            // The store loads additively, so the match scene stays loaded beneath it. The
            // broadcast tells the store which screen to open.
            Application.LoadLevelAdditive("Store");
            Messenger.Broadcast<string>("LoadStore", "RematchScreen");

        }
    }

    void gaArcadeRematch()
    {
        GAHelper.LogEvent(@"AM-Rematch-" + ArcadeMenuBtnScript.ga_venue + "-" + ArcadeMenuBtnScript.ga_selectedmode + "-Source-" + "Pause Screen");
    }

    static void GATourneyStart(TournamentInfo ct)
    {
    }

    IEnumerator StartMenuGame()
    {
        if (GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode)
        {
            TournamentInfo ct = GameConstants.tournaMents[GameConstants.CurrentTourneyIndex];
            GATourneyStart(ct);
        }
        else if (GameConstants.currentParentMode == GameConstants.GameModes.GullyKaRajaMode)
        {
        }

        AsyncOperation async = Application.LoadLevelAsync("MatchPlayScene");
        // The loading screen stays up while the async load runs.
        loadingScreen.SetActive(true);
        yield return async;


    }

    void gaTournamentRematch()
    {
        TournamentSettings.opponentTarget = OpponentTargetManager.OPPONENT_TARGET;
        TournamentInfo ct = GameConstants.tournaMents[GameConstants.CurrentTourneyIndex];

        // The target comes from the fixture at the tournament's current stage and match, so the
        // rematch replays the same chase.
        TournamentSettings.opponentTarget = ct.stageFixtures[ct.currentStage][ct.currentMatch].target;

        GAHelper.LogEvent(@"TM-Rematch-" + ct.name + "-" + TournamentSettings.totalOversAvailable + " Overs-Match" + GameConstants.GetTourneyMatchNum(ct), @"Pause Screen");
    }

    void gaGullyRematch()
    {

        GAHelper.LogEvent(@"GKR-Rematch-" + GameConstants.GetGKRVenue() + "-" + TournamentSettings.totalOversAvailable + " Overs-Match" + GameConstants.GetGullyMatchNum(), @"Pause Screen");
    }



    /// <summary>
    /// Shown after homePressed starts the menu load.
    /// </summary>
    public void CallInterstitial()
    {
        AdMaker.ShowInterstitial();
    }
}
