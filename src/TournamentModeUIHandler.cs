/*
 * Controls navigation between the tournament menu's screens. On enable it labels each tournament
 * entry from the shared tournament list and shows a won or lost badge from its last status. It
 * also subscribes to Messenger events for loading a tourney, opening a mode screen, team-type
 * selection, the continue/new choice, hiding screens and back. Selecting a tourney is routed by
 * its status to an unlock popup, team-type selection, or a continue/new popup. Choosing a team
 * type fills the match player names and starts the tourney as new. Screen changes generally call
 * hideAllScreens first, and BackBtnHandler's current/previous screen fields are updated so onBack
 * can step back.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;

public class TournamentModeUIHandler : MonoBehaviour {

	// Everything related to profile and squad selection
	public GameObject teamTypeSelectionScreen;
	public GameObject tournament1Screen;
	public GameObject tournament2Screen;
	public GameObject tournament3Screen;
	public GameObject tournament4Screen;
	public GameObject tournament5Screen;
	public GameObject tournament6Screen;
	public GameObject tournament7Screen;
	public GameObject tournament8Screen;
	public GameObject tournament9Screen;
	public GameObject tournament10Screen;
	public GameObject tournament11Screen;
	public GameObject tournament12Screen;
	public GameObject tournament13Screen;
	public GameObject tournament14Screen;
	public GameObject tournament15Screen;
	public GameObject tourneyScreen;
	public GameObject tournamentScreens;
	public GameObject profileScreen;
	public GameObject teamNamesScreen;
	public PlayerSelectionScript playerSelectionScript; 
	/// <summary>
	/// Cached entry of GameConstants.tournaMents at CurrentTourneyIndex; read again in
	/// continueNewHandler because the index can change after OnEnable.
	/// </summary>
	private TournamentInfo currentTourney;
	/// <summary>
	/// One label per tournament, indexed the same as GameConstants.tournaMents. Each label's parent
	/// must hold a child named "won-lost" that has an Image.
	/// </summary>
	public Text[] tourneyNames;
	public Sprite wonSprite;
	public Sprite lostSprite;

	public TournamentUIScript tournamentui;

	void OnEnable()
	{

		currentTourney = GameConstants.tournaMents[GameConstants.CurrentTourneyIndex];
		for(int i=0;i<tourneyNames.Length;i++)
		{
			// Falls back to "Tour " plus the index when the list or the entry is null.
			tourneyNames[i].text = GameConstants.tournaMents !=null && GameConstants.tournaMents[i] != null ? GameConstants.tournaMents[i].name:"Tour "+i;	

			Image wonLost = tourneyNames[i].transform.parent.Find("won-lost").GetComponent<Image> ();
			// Only Won and Lost show the badge, each with its own sprite; Locked, Unlocked and
			// OnGoing hide it.
			switch(GameConstants.tournaMents[i].lastStatus)
			{
			case TourneyStatus.Locked:
				wonLost.gameObject.SetActive (false);
				break;
			case TourneyStatus.Unlocked:
				wonLost.gameObject.SetActive (false);
				break;
			case TourneyStatus.OnGoing:
				wonLost.gameObject.SetActive (false);
				break;
			case TourneyStatus.Won:
				wonLost.gameObject.SetActive (true);
				wonLost.sprite = wonSprite;
				break;
			case TourneyStatus.Lost:
				wonLost.gameObject.SetActive (true);
				wonLost.sprite = lostSprite;
				break;
			default:
				break;
			}
		}
		
		// Every listener added here is removed in OnDisable, so these handlers only respond while
		// the menu is active.
		Messenger.AddListener ("LOAD_THE_CHOSEN_TOURNEY", LoadCurrentTourney);
		Messenger.MarkAsPermanent ("LOAD_THE_CHOSEN_TOURNEY");
		
		Messenger.AddListener<string>(MessengerTerms.LOAD_THE_CHOSEN_MODE, loadThisTournament);
		Messenger.MarkAsPermanent(MessengerTerms.LOAD_THE_CHOSEN_MODE);
		
		Messenger.AddListener<string>(MessengerTerms.SHOW_TEAMTYPESELECTION_TOURNAMENT, showTeamTypeSelection);
		Messenger.MarkAsPermanent(MessengerTerms.SHOW_TEAMTYPESELECTION_TOURNAMENT);
		
		Messenger.AddListener<string, string>(MessengerTerms.CONTINUE_NEW_GAME_TOURNAMENT,continueNewHandler);
		Messenger.MarkAsPermanent(MessengerTerms.CONTINUE_NEW_GAME_TOURNAMENT);
		
		Messenger.AddListener<string>(MessengerTerms.HIDE_TOURNAMENT_SCREENS,hideAllScreens);
		Messenger.MarkAsPermanent(MessengerTerms.HIDE_TOURNAMENT_SCREENS);

		Messenger.AddListener (MessengerTerms.BACK, onBack);
		Messenger.MarkAsPermanent (MessengerTerms.BACK);
	}

	/// <summary>
	/// Handles two back steps. From Teammates, when reached from team-type selection, it returns to
	/// team-type selection. From Manage Team, when reached from Teammates, it returns to the team
	/// names screen. Any other screen pair is left to other listeners of BACK.
	/// </summary>
	private void onBack()
	{
		if (BackBtnHandler.currentScreen == ScreensEnum.TeammatesScreen && BackBtnHandler.previousScreen == ScreensEnum.TeamTypeSelectionScreen) {
			BackBtnHandler.currentScreen = ScreensEnum.TeamTypeSelectionScreen;
			// Recording the tournament menu as previous lets a further back press leave team-type
			// selection.
			BackBtnHandler.previousScreen = ScreensEnum.TournamentModeSreen;
			hideAllScreens ();
			teamTypeSelectionScreen.SetActive (true);
		} else if (BackBtnHandler.currentScreen == ScreensEnum.ManageTeamScreen && BackBtnHandler.previousScreen == ScreensEnum.TeammatesScreen) {
			hideAllScreens ();
			// The manage screen belongs to TournamentUIScript, so it is hidden there and not by
			// hideAllScreens.
			tournamentui.HideManageScreen ();
			BackBtnHandler.currentScreen = ScreensEnum.TeammatesScreen;
			// Restores the state selectedTournament sets, so the next back press from Teammates
			// again goes to team-type selection.
			BackBtnHandler.previousScreen = ScreensEnum.TeamTypeSelectionScreen;
			hideAllScreens ();
			tournamentScreens.SetActive (true);
			teamNamesScreen.SetActive (true);

		}
	}
	
	void OnDisable()
	{
		Messenger.RemoveListener ("LOAD_THE_CHOSEN_TOURNEY", LoadCurrentTourney);
		Messenger.RemoveListener<string>(MessengerTerms.LOAD_THE_CHOSEN_MODE, loadThisTournament);
		Messenger.RemoveListener<string>(MessengerTerms.SHOW_TEAMTYPESELECTION_TOURNAMENT, showTeamTypeSelection);
		Messenger.RemoveListener<string, string>(MessengerTerms.CONTINUE_NEW_GAME_TOURNAMENT, continueNewHandler);
		Messenger.RemoveListener<string>(MessengerTerms.HIDE_TOURNAMENT_SCREENS, hideAllScreens);
		Messenger.RemoveListener (MessengerTerms.BACK, onBack);
	}
	
	/// <summary>
	/// choice is "continue" or "newgame". status is passed on as the status for a continue.
	/// </summary>
	public void continueNewHandler(string choice, string status)
	{
		Debug.Log("SELECTED TOURNAMENT STATUS"+ choice+status);
		currentTourney = GameConstants.tournaMents[GameConstants.CurrentTourneyIndex];
		// A choice other than "continue" or "newgame" does nothing.
		if(choice == "continue")
		{
			Debug.Log("SELECTED TOURNAMENT STATUS"+ choice+status);
			// selectedTournament takes every status except "New" down the continue path.
			selectedTournament(status);
			GAHelper.LogEvent ("Progress Popup", currentTourney.name, "Continue", 1);
		}
		else if(choice == "newgame")
		{
			GAHelper.LogEvent ("Progress Popup", currentTourney.name, "New Game", 1);
			// The entry is fetched again after the reload instead of reusing the earlier
			// reference, so the status change lands on the entry the list holds now.
			GameConstants.ReloadCurrentTourney ();
			currentTourney = GameConstants.tournaMents[GameConstants.CurrentTourneyIndex];
			currentTourney.status = TourneyStatus.Unlocked;
			GameConstants.PersistTourneyProgress();
			// Because the status is now Unlocked, tourneyLoad routes to team-type selection, so a
			// new game always begins by choosing a team type.
			tourneyLoad (GameConstants.CurrentTourneyIndex);
		}
	}
	
	/// <summary>
	/// The string argument only matches the Messenger signature and is ignored.
	/// </summary>
	private void showTeamTypeSelection(string arg1)
	{
		teamTypeSelectionScreen.SetActive(true);
	}
	
	/// <summary>
	/// Works only in tournament mode. It shows the tourney screen with players in "Continue" mode
	/// and asks it to refresh through UPDATE_TOURNEY_UI.
	/// </summary>
	public void LoadCurrentTourney()
	{
		if(GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode)
		{
			Messenger.Broadcast<string>(MessengerTerms.SELECT_MODE_VISIBILITY, "Hide");
			hideAllScreens();
			
			Messenger.Broadcast<string>(MessengerTerms.SET_PLAYERS, "Continue");
			
			tournamentScreens.SetActive(true);
			tourneyScreen.SetActive(true);
			Messenger.Broadcast("UPDATE_TOURNEY_UI");
		}
	}
	
	/// <summary>
	/// Maps a screen key to one of six screens and its table-refresh event. An unknown key leaves
	/// only the tournamentScreens container visible.
	/// </summary>
	public void loadThisTournament(string tournament)
	{
		if(GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode)
		{
			Messenger.Broadcast<string>(MessengerTerms.SELECT_MODE_VISIBILITY, "Hide");
			hideAllScreens();
			
			Messenger.Broadcast<string>(MessengerTerms.SET_PLAYERS, "Continue");
			
			tournamentScreens.SetActive(true);
			if(tournament == "tournament1screen")
			{
				tournament1Screen.SetActive(true);
				Messenger.Broadcast<string>(MessengerTerms.UPDATE_TOURNAMENT_1_TABLE, string.Empty);
			}
			else if (tournament == "tournament2screen")
			{
				tournament2Screen.SetActive(true);
				Messenger.Broadcast<string>(MessengerTerms.UPDATE_TOURNAMENT_2_TABLE, string.Empty);
			}
			else if (tournament == "tournament3screen")
			{
				tournament3Screen.SetActive(true);
				Messenger.Broadcast<string>(MessengerTerms.UPDATE_TOURNAMENT_3_TABLE, string.Empty);
			}
			else if (tournament == "tournament4screen")
			{
				tournament4Screen.SetActive(true);
				Messenger.Broadcast<string>(MessengerTerms.UPDATE_TOURNAMENT_4_TABLE, string.Empty);
			}
			else if (tournament == "tournament5screen")
			{
				tournament5Screen.SetActive(true);
				Messenger.Broadcast<string>(MessengerTerms.UPDATE_TOURNAMENT_5_TABLE, string.Empty);
			}
			else if (tournament == "tournament6screen")
			{
				tournament6Screen.SetActive(true);
				Messenger.Broadcast<string>(MessengerTerms.UPDATE_TOURNAMENT_6_TABLE, string.Empty);
			}
		}
	}
	
	public void showProfileScreen()
	{
		// This method never sets profileScreenShown itself.
		if (!GameConstants.profileScreenShown)
		{
			Messenger.Broadcast<ScreensEnum>("bottomButtons", ScreensEnum.PlayerNameScreen);
			profileScreen.SetActive(true);
		}
	}
	
	public void tourneyLoad(int index)
	{
		TournamentInfo info = GameConstants.tournaMents [index];
		// Set before any popup is requested, because TourneyUnlockPopup and TourneyContinuePopup
		// read CurrentTourneyIndex when they are enabled.
		GameConstants.CurrentTourneyIndex = index;
		GAHelper.LogEvent (string.Format ("Select {0}",info.name), info.status+ " - "+info.unlockCost.ToString());

		// Locked opens the unlock popup. Unlocked, Won and Lost go straight to team-type
		// selection. OnGoing asks whether to continue or start over.
		switch(GameConstants.tournaMents[index].status)
			{
			case TourneyStatus.Locked:
				Messenger.Broadcast<string, int>("showpopup", "tourneyunlock", 3);
				BackBtnHandler.previousScreen = ScreensEnum.TournamentModeSreen;
				break;
			case TourneyStatus.Unlocked:
			case TourneyStatus.Won:
			case TourneyStatus.Lost:
				GameConstants.CurrentTourneyIndex = index;
				Messenger.Broadcast<string>(MessengerTerms.SELECT_MODE_VISIBILITY, "Hide");
				showProfileScreen();
				BackBtnHandler.previousScreen = ScreensEnum.TournamentModeSreen;	
				BackBtnHandler.currentScreen = ScreensEnum.TeamTypeSelectionScreen;
				teamTypeSelectionScreen.SetActive(true);
				break;
			case TourneyStatus.OnGoing:
				GameConstants.CurrentTourneyIndex = index;
				Messenger.Broadcast<string>(MessengerTerms.SELECT_MODE_VISIBILITY, "Hide");
				Messenger.Broadcast<string, int>("showpopup", "tourneynewcontinue", 2);
				Messenger.Broadcast<ScreensEnum>("bottomButtons", ScreensEnum.TournamentModeSreen);
				break;
			default:
				break;
		}		
	}
	
	/// <summary>
	/// The per-cup loaders use MatchConstants status values: 0 goes to team-type selection, and any
	/// other value shows that cup's continue/new popup. Cup 1 has no lock check.
	/// </summary>
	public void tournament1Load()
	{
		GameConstants.currentMode = ModesEnum.TournamentCup1;
		Messenger.Broadcast<string>(MessengerTerms.SELECT_MODE_VISIBILITY, "Hide");
		if(MatchConstants.tournament1CurrentStatus==0)
		{
			showProfileScreen();
			BackBtnHandler.previousScreen = ScreensEnum.TournamentModeSreen;
			teamTypeSelectionScreen.SetActive(true);
		}
		else
		{
			Messenger.Broadcast<string, int>("showpopup", "tournament1newcontinue", 2);
			Messenger.Broadcast<ScreensEnum>("bottomButtons", ScreensEnum.TournamentModeSreen);
		}
	}
	
	public void tournament2Load()
	{
		// PlayerPrefs.GetString returns an empty string for a missing key, so a cup whose key was
		// never saved as exactly "unlocked" shows its unlock popup.
		if(PlayerPrefs.GetString(PlayerPrefTerms.TOURNAMENT2_LOCK_STATUS)=="unlocked")
		{
			GameConstants.currentMode = ModesEnum.TournamentCup2;
			Messenger.Broadcast<string>(MessengerTerms.SELECT_MODE_VISIBILITY, "Hide");
			if(MatchConstants.tournament2CurrentStatus==0)
			{
				BackBtnHandler.previousScreen = ScreensEnum.TournamentModeSreen;	
				showProfileScreen();
				teamTypeSelectionScreen.SetActive(true);
			}
			else
			{
				Messenger.Broadcast<string, int>("showpopup", "tournament2newcontinue", 2);
				Messenger.Broadcast<ScreensEnum>("bottomButtons", ScreensEnum.TournamentModeSreen);
			}
		}
		else
		{
			Messenger.Broadcast<string, int>("showpopup", "tournament2unlock", 3);
		}
	}
	
	public void tournament3Load()
	{
		if(PlayerPrefs.GetString(PlayerPrefTerms.TOURNAMENT3_LOCK_STATUS)=="unlocked")
		{
			GameConstants.currentMode = ModesEnum.TournamentCup3;
			Messenger.Broadcast<string>(MessengerTerms.SELECT_MODE_VISIBILITY, "Hide");
			if(MatchConstants.tournament3CurrentStatus==0)
			{
				BackBtnHandler.previousScreen = ScreensEnum.TournamentModeSreen;	
				showProfileScreen();
				teamTypeSelectionScreen.SetActive(true);
			}
			else
			{
				Messenger.Broadcast<string, int>("showpopup", "tournament3newcontinue", 2);
				Messenger.Broadcast<ScreensEnum>("bottomButtons", ScreensEnum.TournamentModeSreen);
			}
		}
		else
		{
			Messenger.Broadcast<string, int>("showpopup", "tournament3unlock", 3);
		}
	}
	
	public void tournament4Load()
	{
		if(PlayerPrefs.GetString(PlayerPrefTerms.TOURNAMENT4_LOCK_STATUS)=="unlocked")
		{
			GameConstants.currentMode = ModesEnum.TournamentCup4;
			Messenger.Broadcast<string>(MessengerTerms.SELECT_MODE_VISIBILITY, "Hide");
			if(MatchConstants.tournament4CurrentStatus==0)
			{
				showProfileScreen();
				BackBtnHandler.previousScreen = ScreensEnum.TournamentModeSreen;	
				teamTypeSelectionScreen.SetActive(true);
			}
			else
			{
				Messenger.Broadcast<string, int>("showpopup", "tournament4newcontinue", 2);
				Messenger.Broadcast<ScreensEnum>("bottomButtons", ScreensEnum.TournamentModeSreen);
			}
		}
		else
		{
			Messenger.Broadcast<string, int>("showpopup", "tournament4unlock", 3);
		}
	}
	
	public void tournament5Load()
	{
		if(PlayerPrefs.GetString(PlayerPrefTerms.TOURNAMENT5_LOCK_STATUS)=="unlocked")
		{
			GameConstants.currentMode = ModesEnum.TournamentCup5;
			Messenger.Broadcast<string>(MessengerTerms.SELECT_MODE_VISIBILITY, "Hide");
			if(MatchConstants.tournament5CurrentStatus==0)
			{
				BackBtnHandler.previousScreen = ScreensEnum.TournamentModeSreen;	
				showProfileScreen();
				teamTypeSelectionScreen.SetActive(true);
			}
			else
			{
				Messenger.Broadcast<string, int>("showpopup", "tournament5newcontinue", 2);
				Messenger.Broadcast<ScreensEnum>("bottomButtons", ScreensEnum.TournamentModeSreen);
			}
		}
		else
		{
			Messenger.Broadcast<string, int>("showpopup", "tournament5unlock", 3);
		}
	}
	
	public void tournament6Load()
	{
		if(PlayerPrefs.GetString(PlayerPrefTerms.TOURNAMENT6_LOCK_STATUS)=="unlocked")
		{
			GameConstants.currentMode = ModesEnum.TournamentCup6;
			Messenger.Broadcast<string>(MessengerTerms.SELECT_MODE_VISIBILITY, "Hide");
			if(MatchConstants.tournament6CurrentStatus==0)
			{
				BackBtnHandler.previousScreen = ScreensEnum.TournamentModeSreen;	
				showProfileScreen();
				teamTypeSelectionScreen.SetActive(true);			
			}
			else
			{
				Messenger.Broadcast<string, int>("showpopup", "tournament6newcontinue", 2);
				Messenger.Broadcast<ScreensEnum>("bottomButtons", ScreensEnum.TournamentModeSreen);
			}
		}
		else
		{
			Messenger.Broadcast<string, int>("showpopup", "tournament6unlock", 3);
		}
	}

	
	/// <summary>
	/// Sets up a Type1 team, which the match screen plays as 30 balls. Slot 1 takes the saved
	/// player name and slots 2–5 take the saved boys' names at indices 1–4, so that array needs at
	/// least five entries.
	/// </summary>
	public void teamType1Selected()
	{
		if(GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode)
		{
			GAHelper.LogEvent ("TM: Select 5 Overs", GameConstants.tournaMents[GameConstants.CurrentTourneyIndex].name);
			MatchConstants.player1Name = PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_NAME);
			MatchConstants.player2Name = PlayerPrefsX.GetStringArray(PlayerPrefTerms.PLAYER_NAMES_BOYS)[1];
			MatchConstants.player3Name = PlayerPrefsX.GetStringArray(PlayerPrefTerms.PLAYER_NAMES_BOYS)[2];
			MatchConstants.player4Name = PlayerPrefsX.GetStringArray(PlayerPrefTerms.PLAYER_NAMES_BOYS)[3];
			MatchConstants.player5Name = PlayerPrefsX.GetStringArray(PlayerPrefTerms.PLAYER_NAMES_BOYS)[4];
			GameConstants.currentTeamType = TeamTypeEnum.Type1;
			GameConstants.tournaMents [GameConstants.CurrentTourneyIndex].teamType = TeamTypeEnum.Type1;
			MatchConstants.tournament1TeamType =1;
			// A fresh tourney starts with no umpire hired.
			GameConstants.tournaMents [GameConstants.CurrentTourneyIndex].isUmpireHired = false;
			selectedTournament("New");
		}
	}
	
	/// <summary>
	/// Sets up the Type2 team the same way as teamType1Selected, except that slot 4 takes the first
	/// saved girls' name.
	/// </summary>
	public void teamType2Selected()
	{
		if(GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode)
		{
			GAHelper.LogEvent ("TM: Select 6 Overs", GameConstants.tournaMents[GameConstants.CurrentTourneyIndex].name);
			MatchConstants.player1Name = PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_NAME);
			MatchConstants.player2Name = PlayerPrefsX.GetStringArray(PlayerPrefTerms.PLAYER_NAMES_BOYS)[1];
			MatchConstants.player3Name = PlayerPrefsX.GetStringArray(PlayerPrefTerms.PLAYER_NAMES_BOYS)[2];
			MatchConstants.player4Name = PlayerPrefsX.GetStringArray(PlayerPrefTerms.PLAYER_NAMES_GIRLS)[0];
			MatchConstants.player5Name = PlayerPrefsX.GetStringArray(PlayerPrefTerms.PLAYER_NAMES_BOYS)[4];
			MatchConstants.tournament1TeamType =2;
			GameConstants.currentTeamType = TeamTypeEnum.Type2;
			GameConstants.tournaMents [GameConstants.CurrentTourneyIndex].teamType = TeamTypeEnum.Type2;
			GameConstants.tournaMents [GameConstants.CurrentTourneyIndex].isUmpireHired = false;
			selectedTournament("New");
		}
	}
	
	// type is new or continue
	public void selectedTournament(string status)
	{
		Debug.Log("STATUS SELECTED:");
		// Sets back-navigation state so onBack from Teammates returns to team-type selection.
		BackBtnHandler.currentScreen = ScreensEnum.TeammatesScreen;
		BackBtnHandler.previousScreen = ScreensEnum.TeamTypeSelectionScreen;
		hideAllScreens();
		tournamentScreens.SetActive(true);
		if(status=="New")
		{
			// The team names screen is only shown for a new tourney.
			teamNamesScreen.SetActive(true);
		}
		Messenger.Broadcast<string>(MessengerTerms.SET_PLAYERS, status == "New" ? "New" : "Continue");
		tourneyScreen.SetActive(true);
		if(status == "New")
		{
			// Marking the tourney OnGoing makes a later tourneyLoad offer continue or new game.
			GameConstants.tournaMents [GameConstants.CurrentTourneyIndex].status = TourneyStatus.OnGoing;
			Messenger.Broadcast<string>("SELECTED_TOURNEY_STATUS","New");
		}
		else
		{
			Messenger.Broadcast<string>("SELECTED_TOURNEY_STATUS","Continue");
		}
	}	
	
	/// <summary>
	/// The optional string lets this method double as the HIDE_TOURNAMENT_SCREENS handler. Only the
	/// screens listed are switched off; tourneyScreen, profileScreen and tournament screens 7–15
	/// keep their state.
	/// </summary>
	public void hideAllScreens(string a = "")
	{
		if (teamNamesScreen)
		{
			teamNamesScreen.SetActive(false);
		}
		teamTypeSelectionScreen.SetActive(false);
		tournamentScreens.SetActive(false);
		tournament1Screen.SetActive(false);
		tournament2Screen.SetActive(false);
		tournament3Screen.SetActive(false);
		tournament4Screen.SetActive(false);
		tournament5Screen.SetActive(false);
		tournament6Screen.SetActive(false);
	}
	
	/// <summary>
	/// Logs a tap on the tournament at the given index without changing any state.
	/// </summary>
	public void tournamentLoadforGA(int tournament)
	{
		GAHelper.LogEvent(string.Format ("Select {0}", GameConstants.tournaMents[tournament].name), "Tapped");
	}
}
