/*
 * Loads the user's name and four teammate names from player preferences into a five-slot array. It
 * shows the teammates in input fields and name buttons, and writes edits back to preferences. Slot
 * 0 is the user; slots 1, 2 and 4 come from the boys name array, and slot 3 comes from boys index
 * 3 for Type1 teams or girls index 0 otherwise. StartEditing swaps a name button for its field,
 * and FinishEditing or EditChange then store the typed name, rebuild the array and save it under
 * "Selected Team Player". SkipAction pushes the names on and switches to the manage team screen.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public class TeamMatesCustomNamesScript : MonoBehaviour {

	/// <summary>
	/// Its text is set to the girl-friend prompt only when the team is Type2.
	/// </summary>
	public Text girlFriendPlaceHolder;

	//Handling edits on the names from manage team screen & Team Names screen
	public InputField[] friendNamesInput = new InputField[4];
	public Text myNameText;
	/// <summary>
	/// Like the other four-element arrays here, this is indexed by teammate ID minus one, so ID 1
	/// is element 0 and shows players[1]; element 3 is the slot that Type2 teams hide.
	/// </summary>
	public Text[] playerNamesButtonTexts = new Text[4];
	public Text[] playerOrders = new Text[4]; 
	public GameObject[] playerEditButtons = new GameObject[4];
	public GameObject[] playerNames = new GameObject[4]; 

	/// <summary>
	/// Used only by SkipAction, which saves team names through it and clears its selection with an
	/// empty string.
	/// </summary>
	public PlayerSelectionScript playerSelection;
	public TournamentUIScript tournamentUI;

	/// <summary>
	/// Shown only when OnEnable finds a Type2 team.
	/// </summary>
	public GameObject girlLabel;

	//Player Array
	private string[] players = new string[5];

	// Use this for initialization
	void Start () {
	//Player Array
	players [0] = PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_NAME);
	// Slot 0 holds the user's own name and slots 1 to 4 the teammates; the boys array must hold at
	// least five entries or the indexing below throws.
	players [1] = PlayerPrefsX.GetStringArray(PlayerPrefTerms.PLAYER_NAMES_BOYS) [1];	
	players [2] = PlayerPrefsX.GetStringArray(PlayerPrefTerms.PLAYER_NAMES_BOYS) [2];

	// Slot 3 is the only slot that depends on team type: boys index 3 for Type1, girls index 0
	// otherwise.
	if (GameConstants.currentTeamType == TeamTypeEnum.Type1)
		players [3] = PlayerPrefsX.GetStringArray (PlayerPrefTerms.PLAYER_NAMES_BOYS) [3];
	else
		players [3] = PlayerPrefsX.GetStringArray (PlayerPrefTerms.PLAYER_NAMES_GIRLS) [0];
			
	players [4] = PlayerPrefsX.GetStringArray(PlayerPrefTerms.PLAYER_NAMES_BOYS) [4];
	// The whole five-name array is stored under this literal key each time it is rebuilt, so
	// readers must use the same string.
	PlayerPrefsX.SetStringArray ("Selected Team Player", players);

	//Name text set up
	myNameText.text = PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_NAME);
	// For Type2 the widgets at index 3 are hidden and the placeholder is relabelled.
	if (GameConstants.currentTeamType == TeamTypeEnum.Type2) {
			playerOrders [3].gameObject.SetActive (false);
			friendNamesInput [3].gameObject.SetActive (false);
			playerEditButtons [3].SetActive (false);
			playerNames [3].SetActive (false);
			girlFriendPlaceHolder.text = "Friend's Name(Girl)";
		}

	//Team names input setup
		int n = 0;
		foreach (InputField nameInput in friendNamesInput) {
			// Pre-increment shifts by one, so input 0 gets players[1] and input 3 gets players[4],
			// and the user's name in slot 0 never appears in a field. On first activation Unity
			// calls OnEnable before Start, so these texts, which are not upper-cased, replace the
			// ones OnEnable wrote.
			nameInput.text = players [++n];
		}
	}

	/// <summary>
	/// Runs every time the object becomes active, so names changed while it was inactive are
	/// reloaded on each visit.
	/// </summary>
	void OnEnable(){
		// currentMode has a single value, so at most one of these flags is set per call; modes not
		// listed set none.
		if (GameConstants.currentMode == ModesEnum.TournamentCup1)
			GameConstants.showTour1NameEdits = true;
		if (GameConstants.currentMode == ModesEnum.TournamentCup2)
			GameConstants.showTour2NameEdits = true;
		if (GameConstants.currentMode == ModesEnum.TournamentCup3)
			GameConstants.showTour3NameEdits = true;
		if (GameConstants.currentMode == ModesEnum.TournamentCup4)
			GameConstants.showTour4NameEdits = true;
		if (GameConstants.currentMode == ModesEnum.TournamentCup5)
			GameConstants.showTour5NameEdits = true;
		if (GameConstants.currentMode == ModesEnum.TournamentCup6)
			GameConstants.showTour6NameEdits = true;

		if (GameConstants.currentMode == ModesEnum.Gully1)
			GameConstants.showGully1NameEdits = true;
		if (GameConstants.currentMode == ModesEnum.Gully2)
			GameConstants.showGully2NameEdits = true;
		if (GameConstants.currentMode == ModesEnum.Gully3)
			GameConstants.showGully3NameEdits = true;

		//Player Array
		players [0] = PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_NAME);
		// Same slot mapping as Start, re-read here because preferences may have changed since the
		// last activation.
		players [1] = PlayerPrefsX.GetStringArray(PlayerPrefTerms.PLAYER_NAMES_BOYS) [1];	
		players [2] = PlayerPrefsX.GetStringArray(PlayerPrefTerms.PLAYER_NAMES_BOYS) [2];

		if (GameConstants.currentTeamType == TeamTypeEnum.Type1)
			players [3] = PlayerPrefsX.GetStringArray (PlayerPrefTerms.PLAYER_NAMES_BOYS) [3];
		else
			players [3] = PlayerPrefsX.GetStringArray (PlayerPrefTerms.PLAYER_NAMES_GIRLS) [0];

		players [4] = PlayerPrefsX.GetStringArray(PlayerPrefTerms.PLAYER_NAMES_BOYS) [4];
		PlayerPrefsX.SetStringArray ("Selected Team Player", players);

			// The order text, edit button, name object and button at index 3 are restored first,
			// so a Type1 visit shows them again after a Type2 visit hid them.
			girlLabel.SetActive (false);
			playerOrders [3].gameObject.SetActive (true);
			playerEditButtons [3].SetActive (true);
			playerNames [3].SetActive (true);
			playerNamesButtonTexts [3].GetComponentInParent<Button>().enabled = true;
		//Setting up the name texts
		myNameText.text = PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_NAME);
		if (GameConstants.currentTeamType == TeamTypeEnum.Type2) {

			playerOrders [3].gameObject.SetActive (false);
			friendNamesInput [3].gameObject.SetActive (false);
			playerEditButtons [3].SetActive (false);
			playerNames [3].SetActive (false);
			girlFriendPlaceHolder.text = ("Friend's Name(Girl)").ToUpper();
			// The name button at index 3 stops responding to clicks while the team is Type2.
			playerNamesButtonTexts [3].GetComponentInParent<Button>().enabled = false;
			girlLabel.SetActive (true);
		}
		//Team names input setup
		int n = 0;
		foreach (InputField nameInput in friendNamesInput) {
			// Same one-ahead mapping as Start but upper-cased for display; the stored names keep
			// the case they were typed in.
			nameInput.text = (players [++n]).ToUpper();
		}
	}

	//Functions called from Manage Team Screen
	public void StartEditing(int ID){
		// ID is 1-based: ID 2 shows input 1 and hides the parent of button text 1, so the field
		// takes the place of the name button.
		friendNamesInput [ID-1].gameObject.SetActive (true);
		playerNamesButtonTexts [ID-1].transform.parent.gameObject.SetActive (false);
	}

	//Functions called from Manage Team Screen
	public void FinishEditing(int ID){
		// ID 3 is the only slot whose storage depends on team type: Type1 writes boys index 3,
		// other types write girls index 0. Any other ID writes boys[ID], so ID 4 writes boys index
		// 4.
		if (ID == 3) {
			if (GameConstants.currentTeamType == TeamTypeEnum.Type1) {
				string [] teamNames = PlayerPrefsX.GetStringArray (PlayerPrefTerms.PLAYER_NAMES_BOYS);
				// An empty field falls back to "Friend" plus ID+1, so ID 3 left empty stores
				// "Friend4".
				teamNames [ID] = friendNamesInput [ID - 1].text == string.Empty ? "Friend" + (ID + 1) : friendNamesInput [ID - 1].text;
				PlayerPrefsX.SetStringArray (PlayerPrefTerms.PLAYER_NAMES_BOYS, teamNames);
				//Player Array
				players [0] = PlayerPrefs.GetString (PlayerPrefTerms.STANDARD_PLAYER_NAME);
				players [1] = PlayerPrefsX.GetStringArray (PlayerPrefTerms.PLAYER_NAMES_BOYS) [1];	
				players [2] = PlayerPrefsX.GetStringArray (PlayerPrefTerms.PLAYER_NAMES_BOYS) [2];			
				players [3] = PlayerPrefsX.GetStringArray (PlayerPrefTerms.PLAYER_NAMES_BOYS) [3];		
				players [4] = PlayerPrefsX.GetStringArray (PlayerPrefTerms.PLAYER_NAMES_BOYS) [4];	
			} else {
				string [] teamNames = PlayerPrefsX.GetStringArray (PlayerPrefTerms.PLAYER_NAMES_GIRLS);
				teamNames [0] = friendNamesInput [ID - 1].text == string.Empty ? "Friend" + (ID + 1) : friendNamesInput [ID - 1].text;
				PlayerPrefsX.SetStringArray (PlayerPrefTerms.PLAYER_NAMES_GIRLS, teamNames);
				//Player Array
				players [0] = PlayerPrefs.GetString (PlayerPrefTerms.STANDARD_PLAYER_NAME);
				players [1] = PlayerPrefsX.GetStringArray (PlayerPrefTerms.PLAYER_NAMES_BOYS) [1];	
				players [2] = PlayerPrefsX.GetStringArray (PlayerPrefTerms.PLAYER_NAMES_BOYS) [2];
				players [3] = PlayerPrefsX.GetStringArray (PlayerPrefTerms.PLAYER_NAMES_GIRLS) [0];	
				players [4] = PlayerPrefsX.GetStringArray (PlayerPrefTerms.PLAYER_NAMES_BOYS) [4];
			}
		} else {
			string [] teamNames = PlayerPrefsX.GetStringArray (PlayerPrefTerms.PLAYER_NAMES_BOYS);
			teamNames [ID] = friendNamesInput [ID - 1].text == string.Empty ? "Friend" + (ID + 1) : friendNamesInput [ID - 1].text;
			PlayerPrefsX.SetStringArray (PlayerPrefTerms.PLAYER_NAMES_BOYS, teamNames);
			//Player Array
			players [0] = PlayerPrefs.GetString (PlayerPrefTerms.STANDARD_PLAYER_NAME);
			players [1] = PlayerPrefsX.GetStringArray (PlayerPrefTerms.PLAYER_NAMES_BOYS) [1];	
			players [2] = PlayerPrefsX.GetStringArray (PlayerPrefTerms.PLAYER_NAMES_BOYS) [2];			
			if (GameConstants.currentTeamType == TeamTypeEnum.Type1)
				players [3] = PlayerPrefsX.GetStringArray (PlayerPrefTerms.PLAYER_NAMES_BOYS) [3];
			else
				players [3] = PlayerPrefsX.GetStringArray (PlayerPrefTerms.PLAYER_NAMES_GIRLS) [0];
			players [4] = PlayerPrefsX.GetStringArray (PlayerPrefTerms.PLAYER_NAMES_BOYS) [4];	
		}
		//Saving the name in the player prefenrece
		PlayerPrefsX.SetStringArray ("Selected Team Player", players);
		// The button gets the same fallback as storage, so ID 2 left empty shows "Friend3"; the
		// text appears as typed, not upper-cased as in OnEnable.
		playerNamesButtonTexts [ID - 1].text = friendNamesInput [ID - 1].text == string.Empty ? "Friend" + (ID + 1) : friendNamesInput [ID - 1].text;
		playerNamesButtonTexts [ID - 1].transform.parent.gameObject.SetActive (true);
		// Must come after players is rebuilt, because it copies that array into MatchConstants.
		ChangeModeWisePlayerNames();
		// Hiding the field last completes the swap back that StartEditing began.
		friendNamesInput [ID - 1].gameObject.SetActive (false);
	}


	/// <summary>
	/// Copies all five names into MatchConstants only in tournament mode; in any other mode
	/// MatchConstants is left unchanged.
	/// </summary>
	private void ChangeModeWisePlayerNames(){
		if (GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode) {
		MatchConstants.player1Name = players [0];
		MatchConstants.player2Name = players [1];
		MatchConstants.player3Name = players [2];
		MatchConstants.player4Name = players [3];
		MatchConstants.player5Name = players [4];
		}
	}


	//Functions called from Play Game Screen
	public void EditChange(int ID){
		// Same storage, fallback and rebuild rules as FinishEditing, but every rebuilt name is
		// also copied into MatchConstants whatever the mode, and field and button visibility are
		// left as they are.
		if (ID == 3) {
			if (GameConstants.currentTeamType == TeamTypeEnum.Type1) {
				string [] teamNames = PlayerPrefsX.GetStringArray (PlayerPrefTerms.PLAYER_NAMES_BOYS);
				teamNames [ID] = friendNamesInput [ID - 1].text == string.Empty ? "Friend" + (ID + 1) : friendNamesInput [ID - 1].text;
				PlayerPrefsX.SetStringArray (PlayerPrefTerms.PLAYER_NAMES_BOYS, teamNames);
				//Player Array
				players [0] = PlayerPrefs.GetString (PlayerPrefTerms.STANDARD_PLAYER_NAME); MatchConstants.player1Name = players [0];
				players [1] = PlayerPrefsX.GetStringArray (PlayerPrefTerms.PLAYER_NAMES_BOYS) [1]; 	MatchConstants.player2Name = players [1];	
				players [2] = PlayerPrefsX.GetStringArray (PlayerPrefTerms.PLAYER_NAMES_BOYS) [2]; 	MatchConstants.player3Name = players [2];			
				players [3] = PlayerPrefsX.GetStringArray (PlayerPrefTerms.PLAYER_NAMES_BOYS) [3]; 	MatchConstants.player4Name = players [3];		
				players [4] = PlayerPrefsX.GetStringArray (PlayerPrefTerms.PLAYER_NAMES_BOYS) [4];	 MatchConstants.player5Name = players [4];
			} else {
				string [] teamNames = PlayerPrefsX.GetStringArray (PlayerPrefTerms.PLAYER_NAMES_GIRLS);
				teamNames [0] = friendNamesInput [ID - 1].text == string.Empty ? "Friend" + (ID + 1) : friendNamesInput [ID - 1].text;
				PlayerPrefsX.SetStringArray (PlayerPrefTerms.PLAYER_NAMES_GIRLS, teamNames);

				//Player Array
				players [0] = PlayerPrefs.GetString (PlayerPrefTerms.STANDARD_PLAYER_NAME);  MatchConstants.player1Name = players [0];
				players [1] = PlayerPrefsX.GetStringArray (PlayerPrefTerms.PLAYER_NAMES_BOYS) [1]; MatchConstants.player2Name = players [1];	
				players [2] = PlayerPrefsX.GetStringArray (PlayerPrefTerms.PLAYER_NAMES_BOYS) [2]; MatchConstants.player3Name = players [2];
				players [3] = PlayerPrefsX.GetStringArray (PlayerPrefTerms.PLAYER_NAMES_GIRLS) [0]; MatchConstants.player4Name = players [3];	
				players [4] = PlayerPrefsX.GetStringArray (PlayerPrefTerms.PLAYER_NAMES_BOYS) [4];	MatchConstants.player5Name = players [4];
			}
		} else {
			string [] teamNames = PlayerPrefsX.GetStringArray (PlayerPrefTerms.PLAYER_NAMES_BOYS);
			teamNames [ID] = friendNamesInput [ID - 1].text == string.Empty ? "Friend" + (ID + 1) : friendNamesInput [ID - 1].text;
			PlayerPrefsX.SetStringArray (PlayerPrefTerms.PLAYER_NAMES_BOYS, teamNames);
			//Player Array
			players [0] = PlayerPrefs.GetString (PlayerPrefTerms.STANDARD_PLAYER_NAME); MatchConstants.player1Name = players [0];
			players [1] = PlayerPrefsX.GetStringArray (PlayerPrefTerms.PLAYER_NAMES_BOYS) [1]; MatchConstants.player2Name = players [1];	
			players [2] = PlayerPrefsX.GetStringArray (PlayerPrefTerms.PLAYER_NAMES_BOYS) [2]; MatchConstants.player3Name = players [2];			
			if (GameConstants.currentTeamType == TeamTypeEnum.Type1) {
				players [3] = PlayerPrefsX.GetStringArray (PlayerPrefTerms.PLAYER_NAMES_BOYS) [3]; MatchConstants.player4Name = players [3];
			} else {
				players [3] = PlayerPrefsX.GetStringArray (PlayerPrefTerms.PLAYER_NAMES_GIRLS) [0]; MatchConstants.player4Name = players [3];
			}
			players [4] = PlayerPrefsX.GetStringArray (PlayerPrefTerms.PLAYER_NAMES_BOYS) [4]; MatchConstants.player5Name = players [4];	
		}

		PlayerPrefsX.SetStringArray ("Selected Team Player", players);
		ChangeModeWisePlayerNames();
		playerNamesButtonTexts [ID - 1].text = friendNamesInput [ID - 1].text == string.Empty ? "Friend" + (ID + 1) : friendNamesInput [ID - 1].text;	
	}

	/// <summary>
	/// Names go to MatchConstants first, then team names are saved for the current mode and the
	/// selection is cleared. After that the UI switches to the manage team screen, BackBtnHandler
	/// records ManageTeamScreen as current and TeammatesScreen as previous, and this object is
	/// deactivated last.
	/// </summary>
	public void SkipAction(){
		ChangeModeWisePlayerNames();
		playerSelection.SaveTeamNames (GameConstants.currentMode);
		playerSelection.SetPlayers (string.Empty);
		tournamentUI.ToggleTutorialManagementButtons ();
		tournamentUI.showManageTeamScreen();
		BackBtnHandler.currentScreen = ScreensEnum.ManageTeamScreen;
		BackBtnHandler.previousScreen = ScreensEnum.TeammatesScreen;
		this.gameObject.SetActive (false);
	}
}		
