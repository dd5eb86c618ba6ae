/*
 * Runs the arcade-mode menu in three steps: pick a mode, then a venue, then view the rules and
 * start the match. Each mode button applies that mode's settings, stores a mode label for
 * analytics, switches to the venue screen and updates the back-button state. selectVenue records
 * the ground ID and venue name before showing the rules, and startMatch begins loading a scene
 * asynchronously. The two static strings are shared by every instance and persist across screen
 * changes, so selectVenue's event reports whichever mode was picked last.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ArcadeMenuBtnScript : MonoBehaviour {

	public GameObject arcadeModeRulesScreen;
	public GameObject arcadeModeBtnScreen;
	public GameObject arcadeVenueSelectionScreen;
	public Text rulesOversText;
	public Text rulesWicketsText;
	public GameObject loadingScreen;

	/// <summary>
	/// Holds "5W" or "1W" once a mode button has run; it stays null if no mode button has run yet.
	/// </summary>
	public static string ga_selectedmode;
	public static string ga_venue;

	/// <summary>
	/// Opens on the 5W/1W choice, also when the back key returns here from the venue or rules screen.
	/// </summary>
	void OnEnable() {
		arcadeModeBtnScreen.SetActive (true);
		arcadeVenueSelectionScreen.SetActive (false);
		arcadeModeRulesScreen.SetActive (false);
	}

	public void LoadArcadeMode1() {
		
		// Tells "bottomButtons" listeners that the arcade screen is the active one.
		Messenger.Broadcast<ScreensEnum> ("bottomButtons", ScreensEnum.ArcadeModeScreen);

		ArcadeModeSettings.arcadeMode1Settings ();
	
		arcadeModeBtnScreen.SetActive (false);
		arcadeVenueSelectionScreen.SetActive (true);

		ga_selectedmode = "5W";
		GAHelper.LogEvent ("AM: Select 5W Mode", "Selected");

		// Sets the back-button state so that the venue screen is current and the mode screen is
		// where back returns.
		BackBtnHandler.previousScreen = ScreensEnum.ArcadeModeScreen;
		BackBtnHandler.currentScreen = ScreensEnum.ArcadeModeVenueScreen;
	}

	public void LoadArcadeMode2() {

		Messenger.Broadcast<ScreensEnum> ("bottomButtons", ScreensEnum.ArcadeModeScreen);
		
		ArcadeModeSettings.arcadeMode2Settings ();

		arcadeModeBtnScreen.SetActive (false);
		arcadeVenueSelectionScreen.SetActive (true);

		ga_selectedmode = "1W";
		GAHelper.LogEvent ("AM: Select 1W Mode", "Selected");

		BackBtnHandler.previousScreen = ScreensEnum.ArcadeModeScreen;
		BackBtnHandler.currentScreen = ScreensEnum.ArcadeModeVenueScreen;
	}

	/// <summary>
	/// A venue other than 1 to 3 changes no screen and no field, but the event below is still
	/// logged with the previous ga_venue.
	/// </summary>
	public void selectVenue(int venue) {

		if (venue == 1) {
			ga_venue = "Pathan Wadi";
			Background.groundIDReference = venue;
			arcadeVenueSelectionScreen.SetActive (false);
			arcadeModeRulesScreen.SetActive (true);
			MatchConstants.selectedVenue = ga_venue;
		} else if (venue == 2) {
			ga_venue = "BDD Chawl";
			Background.groundIDReference = venue;
			arcadeVenueSelectionScreen.SetActive (false);
			arcadeModeRulesScreen.SetActive (true);
			MatchConstants.selectedVenue = ga_venue;
		} else if (venue == 3) {
			ga_venue = "D'Costa Lane";
			Background.groundIDReference = venue;
			arcadeVenueSelectionScreen.SetActive (false);
			arcadeModeRulesScreen.SetActive (true);
			MatchConstants.selectedVenue = ga_venue;
		}

		GAHelper.LogEvent (string.Format("AM: Select {0} Mode - {1}", ga_selectedmode, ga_venue));
	}

	public void startMatch() {
		// When grace plays are exhausted, this returns without any message and the loading screen
		// never appears.
		if(GameConstants.HasExhaustedGracePlays()) {
			return;
		}

		GAHelper.LogEvent ("AM: Match Rule");
		StartCoroutine ("StartMenuGame");

	}

	IEnumerator StartMenuGame ()
	{
		// This initial AsyncOperation is replaced on both branches below before it is yielded.
		AsyncOperation async = new AsyncOperation ();
		Debug.Log ("GAME TUTORIAL" + GameConstants.isTutorialAtFirstGameplay);

		// The very first gameplay loads the Tutorial scene instead of the match scene.
		if (GameConstants.isTutorialAtFirstGameplay) {
			GAHelper.LogEvent ("Tutorial 1", "User sees tutorial for 1st gameplay");
			async = Application.LoadLevelAsync ("Tutorial");
		} else {
			async = Application.LoadLevelAsync ("MatchPlayScene");
		}

		// The loading screen is shown after the load has started, and the yield waits for the load
		// to finish.
		loadingScreen.SetActive (true);
		yield return async;
	}

}
