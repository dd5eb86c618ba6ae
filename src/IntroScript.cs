/*
 * Runs the intro screen: counts sessions, grants first-run items, handles the play button and the
 * back/exit popup, and switches banner ads. Awake hides the normal banner and prepares an exit
 * banner. While the popup is open, onBack sets AdMaker's exit flags, and Start, ExitNo and a
 * second back press clear them again. Back input arrives either as a BACK message or as the Escape
 * key, and both go to onBack, which toggles the popup. Play loads the menu scene only once,
 * guarded by a static flag. A pair of coroutines can also post batches of test results to a score
 * endpoint.
 */
using System.Collections;
using System.Collections.Generic;
using Prime31;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class IntroScript : MonoBehaviour
{
    public GameObject exitPopup;
    public AdMaker adManager;
    /// <summary>
    /// True while the exit popup is open; onBack flips it on each call.
    /// </summary>
    bool bExitPopupShown = false;
    public Button btn;

    // Use this for initialization	
    void Awake()
    {
        AdMaker.ToggleBanner(false);
        AdMaker.CreateExitBanner();
    }

    IEnumerator PostDummyScores()
    {
        // Posts for 11 test teams; each team gets 1 to 15 wins (Range's int upper bound is
        // exclusive) and the rest of 15 as losses, e.g. 9 wins then 6 losses, so every team posts
        // exactly 15 results.
        for (int teamCounter = 0; teamCounter < 11; teamCounter++)
        {
            int randomMatchesWon = Random.Range(1, 16);
            int randommatchesLost = 15 - randomMatchesWon;

            for (int winCounter = 0; winCounter < randomMatchesWon; winCounter++)
            {
                // A win posts score 2 and a loss posts 0, so 9 wins add up to 18; the ID appends
                // teamCounter + 2 to the player's ID, so the first team gets suffix 2, and posts
                // run one after another with a one-second pause between them.
                yield return PostScore(2, "Test Team " + (teamCounter + 1), GameConstants.MyPlayerID + (teamCounter + 2));
                yield return new WaitForSeconds(1);
            }

            for (int loseCounter = 0; loseCounter < randommatchesLost; loseCounter++)
            {
                yield return PostScore(0, "Test Team " + (teamCounter + 1), GameConstants.MyPlayerID + (teamCounter + 2));
                yield return new WaitForSeconds(1);
            }
        }

        Debug.Log("Done posting ALL");
    }

    IEnumerator PostScore(int score, string name, string id)
    {
        Debug.Log("MPID: " + GameConstants.MyPlayerID);
        WWWForm form = new WWWForm();
        form.AddField("contestMode", "submit");
        form.AddField("game_id", "gully_cricket");
        form.AddField("googleId", id);
        form.AddField("googleName", name);
        form.AddField("score", score);
        form.AddField("osv", "android");

        WWW w = new WWW("http://api.cricketgames.example/submit", form);
        yield return w;
        // Success is judged only by an empty error string; the response text is just logged.
        if (string.IsNullOrEmpty(w.error))
        {
            Debug.Log("Score Posted: " + w.text);
        }
        else
        {
            Debug.Log("ERROR POSTing Score: " + w.error);
        }
    }

    void Start()
    {
        // The count is incremented in GameConstants and sent with the session-start event.
        GameConstants.sessionCount++;
        GAHelper.LogEvent("Session Count", "Start Session", GameConstants.sessionCount.ToString(), 1);
        GAHelper.StartSession();
        firstTimeRunHandler();

        // Clears the exit-banner flags that onBack may have left set on an earlier visit.
        AdMaker.bCallExitBanner = false;
        AdMaker.bExitBannerCallLock = false;
    }

    void firstTimeRunHandler()
    {
        // Runs only while the stored flag is 0 and sets it to 1 first; the starter bat, ball and
        // stumps get status 2, and the spin and rematch balances take whatever first-time values
        // DynamicConstants holds at this moment.
        if (PlayerPrefs.GetInt(PlayerPrefTerms.FIRST_TIME_PLAY, 0) == 0)
        {
            //First Time Player.
            //Equip all the basic stuff.
            PlayerPrefs.SetInt(PlayerPrefTerms.FIRST_TIME_PLAY, 1);
            StoreConstants.Bat1Status = 2;
            StoreConstants.Ball1Status = 2;
            StoreConstants.Stumps1Status = 2;
            GameConstants.SpinCount = DynamicConstants.firstTimeSpinAwarded;
            GameConstants.profileScreenShown = false;
            StoreConstants.rematchesBalance = DynamicConstants.firstTimeRematchAwarded;
        }
    }

    public void playBtnFunction()
    {
        BackBtnHandler.previousScreen = ScreensEnum.IntroScreen;
        BackBtnHandler.currentScreen = ScreensEnum.SelectModeScreen;

        GAHelper.LogScreen("Intro Screen");
        GAHelper.LogEvent("Game Start", "Tapped");
        // The static flag stops repeated taps from starting a second scene load; this class never
        // clears it.
        if (!GameConstants.isContinueTapped)
        {
            GameConstants.isContinueTapped = true;
            StartCoroutine(StartMenuGame());
        }
    }

    public void OnApplicationPause(bool paused)
    {
        if (paused)
        {
            // Closes any progress dialog when the app goes to the background.
            EtceteraAndroid.hideProgressDialog();
        }
    }

    IEnumerator StartMenuGame()
    {
        GAHelper.LogEvent("Internet " + (Application.internetReachability == NetworkReachability.NotReachable ? "Off" : "On"));
        // Disables the play button before the load so it cannot be pressed again.
        btn.enabled = false;
        AdMaker.CreateBanner();
        yield return SceneManager.LoadSceneAsync("MenuScene");
    }

    public void ExitYes()
    {
        Application.Quit();
    }

    public void ExitNo()
    {
        bExitPopupShown = false;
        AdMaker.bCallExitBanner = false;
        AdMaker.bExitBannerCallLock = false;
        exitPopup.SetActive(false);
    }

    public void OpenStaticExitAd()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.ralnovan.worldcupcricketchamp&referrer=utm_source%3Dexit%26utm_campaign%3Dwcc_android_exit");
    }

    void alertButtonClickedEvent(string clickedButton)
    {
        // Quits on "Yes", then unsubscribes, so it answers one alert only.
        if (clickedButton == "Yes")
        {
            Application.Quit();
        }
        EtceteraAndroidManager.alertButtonClickedEvent -= alertButtonClickedEvent;
    }

    void alertButtonCancelledEvent()
    {
        EtceteraAndroidManager.alertCancelledEvent -= alertButtonCancelledEvent;
        Debug.Log("Alert Cancelled");
    }

    void OnEnable()
    {
        Messenger.AddListener<string>(MessengerTerms.BACK, onBack);
        Messenger.MarkAsPermanent(MessengerTerms.BACK);
    }

    void OnDisable()
    {
        Messenger.RemoveListener<string>(MessengerTerms.BACK, onBack);
    }

    void onBack(string s)
    {
        // The first back press opens the popup, sets both exit-banner flags and shows the exit
        // banner; the next press undoes all of it, the same as ExitNo.
        if (!bExitPopupShown)
        {
            exitPopup.SetActive(true);
            AdMaker.bCallExitBanner = true;
            AdMaker.bExitBannerCallLock = true;

            AdMaker.ShowExitBanner();
            bExitPopupShown = true;
        }
        else
        {
            bExitPopupShown = false;
            AdMaker.bCallExitBanner = false;
            AdMaker.bExitBannerCallLock = false;
            exitPopup.SetActive(false);
        }
    }

    void Update()
    {
        // On Android the back button arrives as Escape, so it goes through the same toggle as a
        // BACK message.
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            onBack(string.Empty);
        }
    }
}
