/*
 * Controls the main menu scene. It switches between the main menu and three mode screens, and on
 * Start it restores a requested mode screen or offers an update alert when
 * DynamicConstants.LatestVersion is newer. While it is enabled, other code can switch screens by
 * broadcasting SELECT_MODE_VISIBILITY. On resume it stamps a first-launch time once and, a day
 * later, activates DR. Buttons also open the tutorial, spin wheel, sign-in and promo links.
 */
using Prime31;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

public class SelectModeUIHandler : MonoBehaviour {
  public GameObject mainMenuScreen;
  public GameObject modeScreens, mode1Screen, mode2Screen, mode3Screen, careerScreen, loadingScreen, signInBtn, signInMessage, spinWheelObject, spinWheelCloseObject;
  public Text spinWheelText;
  public GameObject DR;
  public HorizontalScrollSnap tourneysScrollList;

  private void OnApplicationPause(bool pause) {
    if(pause == false) {

      if(!PlayerPrefs.HasKey("FIRST_LAUNCHED_ON_1_8")) {
        // Stored as UTC tick text so the else branch can rebuild the exact DateTime. The one-day
        // notification is scheduled only when LastRewardTime has never been saved.
        PlayerPrefs.SetString("FIRST_LAUNCHED_ON_1_8", System.DateTime.UtcNow.Ticks.ToString());
        if(!PlayerPrefs.HasKey("LastRewardTime")) {
          EtceteraAndroid.cancelAllNotifications();
          EtceteraAndroid.scheduleNotification(new AndroidNotificationConfiguration(86400, "You can claim the daily reward now", string.Empty, string.Empty));
        }
      }

      else {
        var firstLaunchTicks = PlayerPrefs.GetString("FIRST_LAUNCHED_ON_1_8");
        System.DateTime oldDate = new System.DateTime(long.Parse(firstLaunchTicks), System.DateTimeKind.Utc);
        // Days counts whole days, so 23 hours 59 minutes after the stamp still gives 0 and DR is
        // left as it is.
        int daysSinceFirstLaunch = (System.DateTime.UtcNow.Subtract(oldDate)).Days;
        if(daysSinceFirstLaunch >= 1) {
          DR.SetActive(true);
        }
      }
        
    }
  }

  void Awake() {
    AdMaker.ToggleBanner(true);
    SoundManager.PlayMainScore();
  }
  void Start() {

    EtceteraAndroid.hideProgressDialog();
    GoogleAnalyticsV3.instance.LogScreen("Select Mode");
    if(BackBtnHandler.currentScreen == ScreensEnum.HomeScreen) {
      GAHelper.LogEvent("Home Screen", "Seen");
    }

    GameConstants.isContinueTapped = false;
    // When signed in, the message is hidden, and the first such start also sets firstTimeSignIn
    // and isFirstTimeStoreShown. When signed out, it is hidden only if no sign-in has been
    // recorded; otherwise it keeps its scene state.
    if(PlayGameServices.isSignedIn()) {
      signInMessage.SetActive(false);
      if(!GameConstants.firstTimeSignIn) {
        GameConstants.firstTimeSignIn = true;
        GameConstants.isFirstTimeStoreShown = true;
      }
    }
    else {
      if(!GameConstants.firstTimeSignIn) {
        signInMessage.SetActive(false);
      }
    }

    // Each flag is cleared after its loadMode call, because the load methods read it to skip their
    // Tapped event for these automatic opens.
    if(GameConstants.ShowArcadeScreen == true) {

      loadMode1();
      GameConstants.ShowArcadeScreen = false;
    }
    else if(GameConstants.ShowTourneyScreen == true) {

      loadMode2();
      GameConstants.ShowTourneyScreen = false;
    }
    else if(GameConstants.ShowGKRScreen == true) {

      loadMode3();
      GameConstants.ShowGKRScreen = false;
    }
    else {
      // Compares versions as floats, so "1.10" parses to 1.1 and ranks below "1.9";
      // Application.version must parse as a float, with a point in any culture, or this throws.
      if(DynamicConstants.LatestVersion > System.Single.Parse(Application.version, System.Globalization.CultureInfo.InvariantCulture)) {
        // Counts starts that found a newer version. The alert appears on the first three; after
        // that the permission flag is set straight away.
        GameConstants.UpdatePopupCont++;
        if(GameConstants.UpdatePopupCont <= 3) {
          // Subscribed right before the alert and removed in the handler, so each alert has one
          // subscription. On this path the permission flag waits for the button click.
          EtceteraAndroidManager.alertButtonClickedEvent += EtceteraAndroidManager_alertButtonClickedEvent;
          EtceteraAndroid.showAlert("Update available!", "A new version of the game is available. Do you want to update?", "Update Now", "Cancel");
          Debug.Log("A new version of the game is available. Do you want to update?");
          GAHelper.LogEvent("Update Popup");
        }
        else {
          PermissionScript.isShowingLocationPermission = true;
        }
      }
      else if(DynamicConstants.LatestVersion == System.Single.Parse(Application.version, System.Globalization.CultureInfo.InvariantCulture)) {
        // Matching versions reset the count, so a later release gets three prompts again.
        GameConstants.UpdatePopupCont = 0;
        PermissionScript.isShowingLocationPermission = true;
      }
      else {
        PermissionScript.isShowingLocationPermission = true;
      }
    }
  }

  /// <summary>
  /// Any button other than Update Now, such as Cancel, only logs. Either way the location
  /// permission flag is set afterwards.
  /// </summary>
  void EtceteraAndroidManager_alertButtonClickedEvent(string buttonText) {
    EtceteraAndroidManager.alertButtonClickedEvent -= EtceteraAndroidManager_alertButtonClickedEvent;
    switch(buttonText) {
    case "Update Now":
      Application.OpenURL(GameConstants.Rate_Us_Link);
      break;
    default:
      break;
    }
    PermissionScript.isShowingLocationPermission = true;

    GAHelper.LogEvent("Update Popup", buttonText);
  }

  void OnEnable() {
    spinWheelText.text = GameConstants.SpinCount.ToString();
    // Paired with RemoveListener in OnDisable, so re-enabling does not stack duplicate handlers.
    Messenger.AddListener<string>(MessengerTerms.SELECT_MODE_VISIBILITY, showScreen);
    Messenger.MarkAsPermanent(MessengerTerms.SELECT_MODE_VISIBILITY);
  }

  void OnDisable() {
    Messenger.RemoveListener<string>(MessengerTerms.SELECT_MODE_VISIBILITY, showScreen);
  }

  public void loadMode1() {
    hideAllScreens();
    BackBtnHandler.currentScreen = ScreensEnum.ArcadeModeScreen;
    BackBtnHandler.previousScreen = ScreensEnum.SelectModeScreen;
    GameConstants.currentParentMode = GameConstants.GameModes.ArcadeMode;
    // Skips the analytics event when Start opens this screen through ShowArcadeScreen.
    if(GameConstants.ShowArcadeScreen == false) {
      GAHelper.LogEvent("Select Arcade", "Tapped");
    }
    modeScreens.SetActive(true);
    mode1Screen.SetActive(true);
  }
  public void loadMode2() {
    BackBtnHandler.currentScreen = ScreensEnum.TournamentModeSreen;
    BackBtnHandler.previousScreen = ScreensEnum.SelectModeScreen;
    GameConstants.currentParentMode = GameConstants.GameModes.TournamentMode;
    hideAllScreens();
    if(GameConstants.ShowTourneyScreen == false) {
      GAHelper.LogEvent("Select Tournament", "Tapped");
    }
    modeScreens.SetActive(true);
    mode2Screen.SetActive(true);
    Debug.Log(string.Format("T - {0}", GameConstants.CurrentTourneyIndex));
    // Integer division picks the scroll page at four tourneys per page: index 9 opens page 2 and
    // index 3 opens page 0.
    tourneysScrollList.StartingScreen = GameConstants.CurrentTourneyIndex / 4;
    tourneysScrollList.JumpOnEnable = true;
  }
  public void loadMode3() {
    BackBtnHandler.currentScreen = ScreensEnum.GullyKaRajaModeScreen;
    BackBtnHandler.previousScreen = ScreensEnum.SelectModeScreen;
    GameConstants.currentParentMode = GameConstants.GameModes.GullyKaRajaMode;
    hideAllScreens();
    if(GameConstants.ShowGKRScreen == false) {
      GAHelper.LogEvent("Select Gully Ka Raja", "Tapped");
    }
    modeScreens.SetActive(true);
    mode3Screen.SetActive(true);
  }

  public void showSelectModeMenu() {
    hideAllScreens();
    mainMenuScreen.SetActive(true);
  }

  public void showProfileScreen() {
    BackBtnHandler.currentScreen = ScreensEnum.CareerScreen;
    BackBtnHandler.previousScreen = ScreensEnum.SelectModeScreen;
    GAHelper.LogEvent("Player Profile", "Tapped");
    mainMenuScreen.SetActive(false);
    careerScreen.SetActive(true);
  }

  /// <summary>
  /// Turns off only the menu and mode screens; the career, loading and spin-wheel objects keep
  /// their state. The string argument is ignored.
  /// </summary>
  public void hideAllScreens(string s = "") {
    Debug.Log("HIDE ALL SCREENS");
    mainMenuScreen.SetActive(false);
    modeScreens.SetActive(false);
    mode1Screen.SetActive(false);
    mode2Screen.SetActive(false);
    mode3Screen.SetActive(false);
  }

  /// <summary>
  /// Dispatches by exact, case-sensitive text; signedout and any unmatched string do nothing.
  /// </summary>
  public void showScreen(string s = "") {
    if(s == "Arcade") {
      loadMode1();
    }
    else if(s == "Tournament") {
      loadMode2();
    }
    else if(s == "GullyKaRaja") {
      loadMode3();
    }
    else if(s == "Hide") {
      hideAllScreens();
    }
    else if(s == "signedin") {
      signInMessage.SetActive(false);
    }
    else if(s == "signedout") {

    }
  }

  public void clearPlayerPrefs() {
    // Wipes every saved key, including the free coin claim time, the equip statuses and the
    // first-launch stamp.
    PlayerPrefs.DeleteAll();
  }

  public void increaseCoins() {
    // Adds 100 coins to both the balance and the earned total, plus 10 rematches.
    StoreConstants.coinBalance += 100;
    GameConstants.EarnedCoins += 100;
    StoreConstants.rematchesBalance += 10;
  }

  public void increaseFours() {
    CareerStatsScript.FoursHit++;
  }

  public void increaseSixes() {
    CareerStatsScript.SixesHit++;
  }

  public void increaseObjects() {
    CareerStatsScript.ObjectsHit++;
  }

  public void showTutorial() {
    GAHelper.LogEvent("How to Play", "Play");
    // The coroutine is started by name, so this string must match the method name exactly.
    StartCoroutine("StartTutorialGame");
  }

  IEnumerator StartTutorialGame() {
    GameConstants.isTutorialStartedFromMenu = true;
    // Sets the flag first, then loads Tutorial additively over this scene. The loading screen
    // shows while the yield waits for the load to finish.
    AsyncOperation async = SceneManager.LoadSceneAsync("Tutorial", LoadSceneMode.Additive);
    loadingScreen.SetActive(true);
    yield return async;
  }

  public void spinWheel() {
    mainMenuScreen.SetActive(false);
    GAHelper.LogEvent("Select Spin Wheel", "Tapped");
    spinWheelObject.SetActive(true);
    spinWheelCloseObject.SetActive(true);
  }

  public void signIn() {
    // Signed-in players see achievements; otherwise a gplayaction signin broadcast is sent. The
    // coin balance is logged in both cases.
    if(PlayGameServices.isSignedIn()) {
      PlayGameServices.showAchievements();
    }
    else {
      Messenger.Broadcast<string>("gplayaction", "signin");
    }
    GAHelper.LogEvent("Game Services", "No. Of Coins", StoreConstants.coinBalance.ToString(), 1);
    
  }

  public void spinWheelSkip() {
    GAHelper.LogEvent("Spin - Skip", "Tapped");
    // Only re-shows the main menu; the spin wheel objects are not hidden here.
    mainMenuScreen.SetActive(true);
  }

  public void alsoPlayLinks(int linkNumber)
  {
    // Offline taps go to NoNetworkAvailable. Online, numbers 1 to 4 open the matching
    // DynamicConstants link and any other number does nothing.
    if (Application.internetReachability != NetworkReachability.NotReachable)
    {
      Debug.Log("PROMO CLICKED" + linkNumber);
      if (linkNumber == 1)
      {
        Debug.Log("PROMO CLICKED 2" + linkNumber);
        Application.OpenURL(DynamicConstants.link1);
      }
      else if (linkNumber == 2)
      {
        Application.OpenURL(DynamicConstants.link2);
      }
      else if (linkNumber == 3)
      {
        Application.OpenURL(DynamicConstants.link3);
      }
      else if (linkNumber == 4)
      {
        Application.OpenURL(DynamicConstants.link4);
      }
    }
    else
      GameConstants.NoNetworkAvailable();
  }
   
}
