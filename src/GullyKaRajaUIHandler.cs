/*
 * Drives the Gully Ka Raja screens. It listens on the Messenger for load, show, hide and reset
 * messages, and its public methods are called from the mode's buttons. loadGully1 to loadGully3
 * set GameConstants.currentMode (gully 2 and 3 only when PlayerPrefs marks them "unlocked") and
 * then either open team-type selection, show a new-or-continue popup, or resume through
 * selectedGully when that gully's CurrentStatus is nonzero. Picking a team type calls
 * selectedGully("New"), stores a five-name team through PlayerPrefsX and passes it on to
 * PlayerSelectionScript. State is shared through static MatchConstants, GameConstants and
 * BackBtnHandler fields, and the team-type and selectedGully methods branch on currentMode, so it
 * must already be set when they run.
 */
using UnityEngine;
using UnityEngine.UI;

public class GullyKaRajaUIHandler : MonoBehaviour
{
	/// <summary>
	/// Panel where team type 1 or 2 is picked. The loadGully methods and the
	/// SHOW_TEAMTYPESELECTION_GULLY message open it, and it is closed whenever a gully screen is
	/// shown.
	/// </summary>
	public GameObject teamTypeSelectionScreen;

	public GameObject gully1Screen;

	public GameObject gully2Screen;

	public GameObject gully3Screen;

	/// <summary>
	/// Parent of the three gully screens. It is turned on together with one child screen, and
	/// hideAllScreens turns it off along with them.
	/// </summary>
	public GameObject gullyScreens;

	public GameObject profileScreen;

	/// <summary>
	/// Receives the chosen team after a team type is picked; selectedGully("New") also asks it to
	/// refresh its player array.
	/// </summary>
	public PlayerSelectionScript playerSelectionScript;

	/// <summary>
	/// Subscribes the four handlers while enabled; OnDisable unsubscribes the same four handlers
	/// under the same message keys.
	/// </summary>
	private void OnEnable()
	{
		Messenger.AddListener(MessengerTerms.LOAD_THE_CHOSEN_MODE, new Callback<string>(loadThisGully));
		Messenger.MarkAsPermanent(MessengerTerms.LOAD_THE_CHOSEN_MODE);
		Messenger.AddListener(MessengerTerms.SHOW_TEAMTYPESELECTION_GULLY, new Callback<string>(showTeamTypeSelection));
		Messenger.MarkAsPermanent(MessengerTerms.SHOW_TEAMTYPESELECTION_GULLY);
		Messenger.AddListener(MessengerTerms.HIDE_GULLY_SCREENS, new Callback<string>(hideAllScreens));
		Messenger.MarkAsPermanent(MessengerTerms.HIDE_GULLY_SCREENS);
		Messenger.AddListener(MessengerTerms.RESET_GULLY, new Callback<string>(resetGully));
		Messenger.MarkAsPermanent(MessengerTerms.RESET_GULLY);
	}

	private void OnDisable()
	{
		Messenger.RemoveListener(MessengerTerms.LOAD_THE_CHOSEN_MODE, new Callback<string>(loadThisGully));
		Messenger.RemoveListener(MessengerTerms.SHOW_TEAMTYPESELECTION_GULLY, new Callback<string>(showTeamTypeSelection));
		Messenger.RemoveListener(MessengerTerms.HIDE_GULLY_SCREENS, new Callback<string>(hideAllScreens));
		Messenger.RemoveListener(MessengerTerms.RESET_GULLY, new Callback<string>(resetGully));
	}

	/// <summary>
	/// arg1 is ignored, and the selection screen is only turned on; other screens are left as they
	/// are.
	/// </summary>
	private void showTeamTypeSelection(string arg1)
	{
		teamTypeSelectionScreen.SetActive(true);
	}

	/// <summary>
	/// Clears the win flag, match numbers, opponent match numbers and status of all three gullies,
	/// not only the current one, and then reloads the gully in currentMode. With status 0 and no
	/// win, the reload goes to team-type selection instead of resuming. For gully 2 and 3 the lock
	/// check in loadGully2 and loadGully3 still applies.
	/// </summary>
	private void resetGully(string arg1)
	{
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
		MatchConstants.gully2CurrentStatus = 0;
		MatchConstants.gully3CurrentStatus = 0;
		if (GameConstants.currentMode == ModesEnum.Gully1)
		{
			loadGully1();
		}
		else if (GameConstants.currentMode == ModesEnum.Gully2)
		{
			loadGully2();
		}
		else if (GameConstants.currentMode == ModesEnum.Gully3)
		{
			loadGully3();
		}
	}

	/// <summary>
	/// Does nothing once GameConstants.profileScreenShown is true.
	/// PlayerUIScript.teamNamePlayButton sets that flag, so the profile screen is offered only
	/// until a team name has been confirmed.
	/// </summary>
	public void showProfileScreen()
	{
		if (!GameConstants.profileScreenShown)
		{
			Messenger.Broadcast("bottomButtons", ScreensEnum.PlayerNameScreen);
			profileScreen.SetActive(true);
		}
	}

	/// <summary>
	/// Gully 1 has no lock check. Status 0 means no run is in progress: a past win shows the
	/// new-or-continue popup, and otherwise team-type selection opens. Any nonzero status
	/// (selectedGully sets 1 on a new start) resumes with selectedGully("Continue").
	/// </summary>
	public void loadGully1()
	{
		GameConstants.currentMode = ModesEnum.Gully1;
		Messenger.Broadcast(MessengerTerms.SELECT_MODE_VISIBILITY, "Hide");
		if (MatchConstants.gully1CurrentStatus == 0)
		{
			// Set before the popup or the selection screen opens, so back navigation returns to
			// the Gully Ka Raja mode screen.
			BackBtnHandler.previousScreen = ScreensEnum.GullyKaRajaModeScreen;
			if (MatchConstants.hasWonGully1)
			{
				Messenger.Broadcast("showpopup", "gully1newcontinue", 2);
			}
			else
			{
				teamTypeSelectionScreen.SetActive(true);
				showProfileScreen();
			}
		}
		else
		{
			selectedGully("Continue");
		}
	}

	/// <summary>
	/// Same flow as loadGully1, guarded by the GULLY2_LOCK_STATUS pref. PlayerPrefs.GetString
	/// returns an empty string for a missing key, so a gully never marked "unlocked" gets the
	/// gully2unlock popup instead.
	/// </summary>
	public void loadGully2()
	{
		if (PlayerPrefs.GetString(PlayerPrefTerms.GULLY2_LOCK_STATUS) == "unlocked")
		{
			GameConstants.currentMode = ModesEnum.Gully2;
			Messenger.Broadcast(MessengerTerms.SELECT_MODE_VISIBILITY, "Hide");
			if (MatchConstants.gully2CurrentStatus == 0)
			{
				BackBtnHandler.previousScreen = ScreensEnum.GullyKaRajaModeScreen;
				if (MatchConstants.hasWonGully2)
				{
					Messenger.Broadcast("showpopup", "gully1newcontinue", 2);
				}
				else
				{
					teamTypeSelectionScreen.SetActive(true);
					showProfileScreen();
				}
			}
			else
			{
				selectedGully("Continue");
			}
		}
		else
		{
			// Kind 3 routes to PopUpVisibilityHandler's unlock popups. When Bat3Status is above 0,
			// that handler unlocks the gully and calls loadGully2 again directly.
			Messenger.Broadcast("showpopup", "gully2unlock", 3);
		}
	}

	/// <summary>
	/// Mirrors loadGully2, using the GULLY3_LOCK_STATUS pref and the gully3unlock popup, whose
	/// handler checks Bat5Status.
	/// </summary>
	public void loadGully3()
	{
		if (PlayerPrefs.GetString(PlayerPrefTerms.GULLY3_LOCK_STATUS) == "unlocked")
		{
			GameConstants.currentMode = ModesEnum.Gully3;
			Messenger.Broadcast(MessengerTerms.SELECT_MODE_VISIBILITY, "Hide");
			if (MatchConstants.gully3CurrentStatus == 0)
			{
				BackBtnHandler.previousScreen = ScreensEnum.GullyKaRajaModeScreen;
				if (MatchConstants.hasWonGully3)
				{
					Messenger.Broadcast("showpopup", "gully1newcontinue", 2);
				}
				else
				{
					teamTypeSelectionScreen.SetActive(true);
					showProfileScreen();
				}
			}
			else
			{
				selectedGully("Continue");
			}
		}
		else
		{
			Messenger.Broadcast("showpopup", "gully3unlock", 3);
		}
	}

	/// <summary>
	/// Ignored unless the parent mode is Gully Ka Raja. It shows only the screen named by the
	/// message ("gully1screen", "gully2screen" or "gully3screen") and asks it to refresh its
	/// status. Any other text leaves the parent shown with no gully screen. Unlike selectedGully,
	/// it changes neither currentMode, CurrentStatus nor the back-button state.
	/// </summary>
	private void loadThisGully(string gully)
	{
		if (GameConstants.currentParentMode == GameConstants.GameModes.GullyKaRajaMode)
		{
			Debug.Log("LOAD THIS GULLY");
			Messenger.Broadcast(MessengerTerms.SELECT_MODE_VISIBILITY, "Hide");
			Messenger.Broadcast(MessengerTerms.SET_PLAYERS, "Continue");
			// All three screens are turned off first, so a gully screen that was already open
			// cannot stay visible beside the new one.
			teamTypeSelectionScreen.SetActive(false);
			gully1Screen.SetActive(false);
			gully2Screen.SetActive(false);
			gully3Screen.SetActive(false);
			gullyScreens.SetActive(true);
			if (gully == "gully1screen")
			{
				gully1Screen.SetActive(true);
				Messenger.Broadcast(MessengerTerms.UPDATE_GULLY1_STATUS, string.Empty);
			}
			else if (gully == "gully2screen")
			{
				gully2Screen.SetActive(true);
				Messenger.Broadcast(MessengerTerms.UPDATE_GULLY2_STATUS, string.Empty);
			}
			else if (gully == "gully3screen")
			{
				gully3Screen.SetActive(true);
				Messenger.Broadcast(MessengerTerms.UPDATE_GULLY3_STATUS, string.Empty);
			}
		}
	}

	/// <summary>
	/// Starts a new run with team type 1. selectedGully("New") runs first, which sets the gully's
	/// status to 1 and shows its screen. After that the gully's team type is recorded as 1 and its
	/// umpire-hired flag is cleared.
	/// </summary>
	public void teamType1Selected()
	{
		if (GameConstants.currentParentMode == GameConstants.GameModes.GullyKaRajaMode)
		{
			selectedGully("New");
			GameConstants.currentTeamType = TeamTypeEnum.Type1;
			if (GameConstants.currentMode == ModesEnum.Gully1)
			{
				GAHelper.LogEvent("Select PW - 5 Overs", "User chooses 5 overs in Pathan Wadi");
				MatchConstants.gully1TeamType = 1;
				ContactUmpireConstants.isUmpireHiredForGully1 = false;
			}
			if (GameConstants.currentMode == ModesEnum.Gully2)
			{
				GAHelper.LogEvent("Select BDD - 5 Overs", "User chooses 5 overs in BDD");
				MatchConstants.gully2TeamType = 1;
				ContactUmpireConstants.isUmpireHiredForGully2 = false;
			}
			if (GameConstants.currentMode == ModesEnum.Gully3)
			{
				GAHelper.LogEvent("Select DL - 5 Overs", "User chooses 5 overs in DCosta Lane");
				MatchConstants.gully3TeamType = 1;
				ContactUmpireConstants.isUmpireHiredForGully3 = false;
			}
			// Slot 0 is the stored player name and slots 1, 2 and 4 come from the boys array.
			// currentTeamType was set to Type1 just above, so the conditional puts boys[3] in slot
			// 3. The boys array needs at least five entries, or indexing throws
			// IndexOutOfRangeException.
			string[] selectedPlayers = new string[5]
			{
				PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_NAME),
				PlayerPrefsX.GetStringArray(PlayerPrefTerms.PLAYER_NAMES_BOYS)[1],
				PlayerPrefsX.GetStringArray(PlayerPrefTerms.PLAYER_NAMES_BOYS)[2],
				(GameConstants.currentTeamType != TeamTypeEnum.Type1) ? PlayerPrefsX.GetStringArray(PlayerPrefTerms.PLAYER_NAMES_GIRLS)[0] : PlayerPrefsX.GetStringArray(PlayerPrefTerms.PLAYER_NAMES_BOYS)[3],
				PlayerPrefsX.GetStringArray(PlayerPrefTerms.PLAYER_NAMES_BOYS)[4]
			};
			// Stored before the two PlayerSelectionScript calls below, so the saved array already
			// holds the new team when they run.
			PlayerPrefsX.SetStringArray("Selected Team Player", selectedPlayers);
			playerSelectionScript.SaveTeamNames(GameConstants.currentMode);
			playerSelectionScript.SetPlayers(string.Empty);
		}
	}

	/// <summary>
	/// Same steps as teamType1Selected, but recording team type 2.
	/// </summary>
	public void teamType2Selected()
	{
		if (GameConstants.currentParentMode == GameConstants.GameModes.GullyKaRajaMode)
		{
			selectedGully("New");
			GameConstants.currentTeamType = TeamTypeEnum.Type2;
			if (GameConstants.currentMode == ModesEnum.Gully1)
			{
				GAHelper.LogEvent("Select PW - 6 Overs", "User chooses 5 overs in Pathan Wadi");
				MatchConstants.gully1TeamType = 2;
				ContactUmpireConstants.isUmpireHiredForGully1 = false;
			}
			if (GameConstants.currentMode == ModesEnum.Gully2)
			{
				GAHelper.LogEvent("Select BDD - 6 Overs", "User chooses 5 overs in BDD");
				MatchConstants.gully2TeamType = 2;
				ContactUmpireConstants.isUmpireHiredForGully2 = false;
			}
			if (GameConstants.currentMode == ModesEnum.Gully3)
			{
				GAHelper.LogEvent("Select DL - 6 Overs", "User chooses 5 overs in DCosta Lane");
				MatchConstants.gully3TeamType = 2;
				ContactUmpireConstants.isUmpireHiredForGully3 = false;
			}
			string[] selectedPlayers = new string[5]
			{
				PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_NAME),
				PlayerPrefsX.GetStringArray(PlayerPrefTerms.PLAYER_NAMES_BOYS)[1],
				PlayerPrefsX.GetStringArray(PlayerPrefTerms.PLAYER_NAMES_BOYS)[2],
				null,
				null
			};
			// currentTeamType was set to Type2 above, so slot 3 gets girls[0] and slot 4 gets
			// boys[4]; the girls array needs at least one entry.
			if (GameConstants.currentTeamType == TeamTypeEnum.Type1)
			{
				selectedPlayers[3] = PlayerPrefsX.GetStringArray(PlayerPrefTerms.PLAYER_NAMES_BOYS)[3];
				selectedPlayers[4] = PlayerPrefsX.GetStringArray(PlayerPrefTerms.PLAYER_NAMES_BOYS)[4];
			}
			else
			{
				selectedPlayers[3] = PlayerPrefsX.GetStringArray(PlayerPrefTerms.PLAYER_NAMES_GIRLS)[0];
				selectedPlayers[4] = PlayerPrefsX.GetStringArray(PlayerPrefTerms.PLAYER_NAMES_BOYS)[4];
			}
			PlayerPrefsX.SetStringArray("Selected Team Player", selectedPlayers);
			playerSelectionScript.SaveTeamNames(GameConstants.currentMode);
			playerSelectionScript.SetPlayers(string.Empty);
		}
	}

	/// <summary>
	/// Shows the main screen for currentMode. "New" refreshes the player array and sets that
	/// gully's CurrentStatus to 1, so a later loadGully call resumes instead of reopening
	/// selection. Other values (callers pass "Continue") leave the status unchanged. The status is
	/// then broadcast on that gully's SELECTED_GULLY status message. If currentMode is not a gully,
	/// only the parent screen is shown.
	/// </summary>
	public void selectedGully(string status)
	{
		Debug.Log("SELECTED GULLY");
		if (status == "New")
		{
			playerSelectionScript.RefreshPlayers2Array();
		}
		teamTypeSelectionScreen.SetActive(false);
		gully1Screen.SetActive(false);
		gully2Screen.SetActive(false);
		gully3Screen.SetActive(false);
		gullyScreens.SetActive(true);
		// Back from the main screen leads to the mode screen, and the bottom buttons are switched
		// to the main screen's set.
		BackBtnHandler.previousScreen = ScreensEnum.GullyKaRajaModeScreen;
		BackBtnHandler.currentScreen = ScreensEnum.GullyKaRajaMainScreen;
		Messenger.Broadcast("bottomButtons", ScreensEnum.GullyKaRajaMainScreen);
		Messenger.Broadcast(MessengerTerms.SET_PLAYERS, "New");
		if (GameConstants.currentMode == ModesEnum.Gully1)
		{
			gully1Screen.SetActive(true);
			if (status == "New")
			{
				MatchConstants.gully1CurrentStatus = 1;
				Messenger.Broadcast(MessengerTerms.SELECTED_GULLY1_STATUS, "New");
			}
			else
			{
				Messenger.Broadcast(MessengerTerms.SELECTED_GULLY1_STATUS, "Continue");
			}
		}
		else if (GameConstants.currentMode == ModesEnum.Gully2)
		{
			gully2Screen.SetActive(true);
			if (status == "New")
			{
				MatchConstants.gully2CurrentStatus = 1;
				Messenger.Broadcast(MessengerTerms.SELECTED_GULLY2_STATUS, "New");
			}
			else
			{
				Messenger.Broadcast(MessengerTerms.SELECTED_GULLY2_STATUS, "Continue");
			}
		}
		else if (GameConstants.currentMode == ModesEnum.Gully3)
		{
			gully3Screen.SetActive(true);
			if (status == "New")
			{
				MatchConstants.gully3CurrentStatus = 1;
				Messenger.Broadcast(MessengerTerms.SELECTED_GULLY3_STATUS, "New");
			}
			else
			{
				Messenger.Broadcast(MessengerTerms.SELECTED_GULLY3_STATUS, "Continue");
			}
		}
	}

	/// <summary>
	/// Also turns off the parent screen, which selectedGully and loadThisGully turn on. The
	/// parameter has a default, so the method serves both as the HIDE_GULLY_SCREENS callback and as
	/// a direct call.
	/// </summary>
	public void hideAllScreens(string a = "")
	{
		teamTypeSelectionScreen.SetActive(false);
		gully1Screen.SetActive(false);
		gully2Screen.SetActive(false);
		gully3Screen.SetActive(false);
		gullyScreens.SetActive(false);
	}

	/// <summary>
	/// Only logs an analytics event for tournament 1, 2 or 3; any other value logs nothing, and no
	/// screen state changes.
	/// </summary>
	public void gullyLoadforGA(int tournament)
	{
		if (tournament == 1)
		{
			GAHelper.LogEvent("GKR - Pathan Wadi - Select", "Tapped");
		}
		else if (tournament == 2)
		{
			GAHelper.LogEvent("GKR - BDD Chawl - Select", "Tapped");
		}
		else if (tournament == 3)
		{
			GAHelper.LogEvent("GKR - D'costa Lane - Select", "Tapped");
		}
	}
}
