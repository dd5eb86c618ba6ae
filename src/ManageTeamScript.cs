/*
 * Lets the player rename the five team slots shown by a PlayerSelectionScript. EditPlayerName
 * shows and focuses a slot's input field and fills it from the saved "Selected Team Player" array.
 * FinishEditPlayerName and ChangePlayerName both write the entered name, or a FriendN fallback, to
 * the label, to the matching MatchConstants name and to the local array. Both then save that array
 * and ask the selection script to save team names for the current mode. The slot that equals
 * MatchConstants.girlID also overwrites the first entry of the saved girl-name list.
 */
using UnityEngine;
using UnityEngine.UI;

public class ManageTeamScript : MonoBehaviour {

	/// <summary>
	/// Only EditPlayerName loads this array from storage; a Finish or Change call made before any
	/// Edit saves null for every slot this instance has not written.
	/// </summary>
	string[] selectedTeamPlayers = new string[5];

	public PlayerSelectionScript playerSelectionScript;

	void Start () {

	}

	public void EditPlayerName( int ID ){
		GAHelper.LogEvent("Edit Team Mate name","User changes any name");
		// ID indexes both the input fields and the labels, and it must be 0 to 4 to fit this
		// five-slot array.
		playerSelectionScript.playerNameInputFields[ ID ].gameObject.SetActive( true );
		playerSelectionScript.playerNameInputFields[ ID ].Select();
		// The saved array must hold at least five entries, otherwise the index throws.
		for (int i = 0; i < 5; i++) {
			selectedTeamPlayers [i] = PlayerPrefsX.GetStringArray ("Selected Team Player") [i];
		}
		// Appending string.Empty turns a null entry into "" before ToUpper, so a missing name
		// shows as an empty field instead of throwing.
		playerSelectionScript.playerNameInputFields[ ID ].text = (selectedTeamPlayers [ID] + string.Empty).ToUpper ();
	}

	public void FinishEditPlayerName( int ID ){
		// An empty field falls back to "Friend" plus the 1-based slot number; for example, ID 2
		// gives "Friend3".
		playerSelectionScript.playerNameLabels[ ID ].text = playerSelectionScript.playerNameInputFields[ ID ].text == string.Empty ? "Friend" + (ID + 1).ToString() : playerSelectionScript.playerNameInputFields[ ID ].text;
		playerSelectionScript.playerNameInputFields[ ID ].gameObject.SetActive( false );
		// Upper-casing happens before the switch, so every name this method stores or saves is
		// upper case, for example "FRIEND3".
		playerSelectionScript.playerNameLabels[ ID ].text = playerSelectionScript.playerNameLabels[ ID ].text.ToUpper ();
	
		// Slot 0 writes player1Name and is also saved as STANDARD_PLAYER_NAME; slots 1 to 4 write
		// player2Name to player5Name. For the girlID slot, slots 0 to 3 write player4Name, slot 4
		// writes player5Name, and the name replaces entry 0 of the saved PLAYER_NAMES_GIRLS list.
		switch (ID) {
		case 0:
			if (ID != MatchConstants.girlID) {
				selectedTeamPlayers[ 0 ] = playerSelectionScript.playerNameLabels[ ID ].text;
				MatchConstants.player1Name = playerSelectionScript.playerNameLabels[ ID ].text;
				PlayerPrefs.SetString(PlayerPrefTerms.STANDARD_PLAYER_NAME, playerSelectionScript.playerNameLabels[ ID ].text);
			} else {
				selectedTeamPlayers[ 0 ] = playerSelectionScript.playerNameLabels[ ID ].text;
				MatchConstants.player4Name = playerSelectionScript.playerNameLabels[ ID ].text;
				// The saved girl-name list needs at least one entry, because entry 0 is
				// overwritten in place.
				string[] girlPlayerNames = PlayerPrefsX.GetStringArray(PlayerPrefTerms.PLAYER_NAMES_GIRLS);
				girlPlayerNames [0] = MatchConstants.player4Name;
				PlayerPrefsX.SetStringArray(PlayerPrefTerms.PLAYER_NAMES_GIRLS, girlPlayerNames);
			}
			break;
		case 1:
			if (ID != MatchConstants.girlID) {
				selectedTeamPlayers[ 1 ] = playerSelectionScript.playerNameLabels[ ID ].text;
				MatchConstants.player2Name = playerSelectionScript.playerNameLabels[ ID ].text;
			} else {
				selectedTeamPlayers[ 1 ] = playerSelectionScript.playerNameLabels[ ID ].text;
				MatchConstants.player4Name = playerSelectionScript.playerNameLabels[ ID ].text;
				string[] girlPlayerNames = PlayerPrefsX.GetStringArray(PlayerPrefTerms.PLAYER_NAMES_GIRLS);
				girlPlayerNames [0] = MatchConstants.player4Name;
				PlayerPrefsX.SetStringArray(PlayerPrefTerms.PLAYER_NAMES_GIRLS, girlPlayerNames);
			}
			break;
		case 2:
			if (ID != MatchConstants.girlID) {
				selectedTeamPlayers[ 2 ] = playerSelectionScript.playerNameLabels[ ID ].text;
				MatchConstants.player3Name = playerSelectionScript.playerNameLabels[ ID ].text;
			} else {
				selectedTeamPlayers [2] = playerSelectionScript.playerNameLabels [ID].text;
				MatchConstants.player4Name = playerSelectionScript.playerNameLabels [ID].text;
				string[] girlPlayerNames = PlayerPrefsX.GetStringArray(PlayerPrefTerms.PLAYER_NAMES_GIRLS);
				girlPlayerNames [0] = MatchConstants.player4Name;
				PlayerPrefsX.SetStringArray(PlayerPrefTerms.PLAYER_NAMES_GIRLS, girlPlayerNames);
			}
			break;
		case 3:
			if (ID != MatchConstants.girlID) {
				selectedTeamPlayers[ 3 ] = playerSelectionScript.playerNameLabels[ ID ].text;
				MatchConstants.player4Name = playerSelectionScript.playerNameLabels[ ID ].text;
			} else {
				selectedTeamPlayers[ 3 ] = playerSelectionScript.playerNameLabels[ ID ].text;
				MatchConstants.player4Name = playerSelectionScript.playerNameLabels[ ID ].text;
				string[] girlPlayerNames = PlayerPrefsX.GetStringArray(PlayerPrefTerms.PLAYER_NAMES_GIRLS);
				girlPlayerNames [0] = MatchConstants.player4Name;
				PlayerPrefsX.SetStringArray(PlayerPrefTerms.PLAYER_NAMES_GIRLS, girlPlayerNames);
			}
			break;
		case 4:
			if (ID != MatchConstants.girlID) {
				selectedTeamPlayers[ 4 ] = playerSelectionScript.playerNameLabels[ ID ].text;
				MatchConstants.player5Name = playerSelectionScript.playerNameLabels[ ID ].text;
			} else {
				selectedTeamPlayers[ 4 ] = playerSelectionScript.playerNameLabels[ ID ].text;
				MatchConstants.player5Name = playerSelectionScript.playerNameLabels[ ID ].text;
				string[] girlPlayerNames = PlayerPrefsX.GetStringArray(PlayerPrefTerms.PLAYER_NAMES_GIRLS);
				girlPlayerNames [0] = MatchConstants.player5Name;
				PlayerPrefsX.SetStringArray(PlayerPrefTerms.PLAYER_NAMES_GIRLS, girlPlayerNames);
			}
			break;
		}

		// Saves the whole five-slot array each time, not only the edited slot.
		PlayerPrefsX.SetStringArray("Selected Team Player",selectedTeamPlayers);
		// Hands GameConstants.currentMode to the selection script's own save.
		playerSelectionScript.SaveTeamNames (GameConstants.currentMode);
	}	

	/// <summary>
	/// Makes the same writes as FinishEditPlayerName but leaves the input field visible and does
	/// not upper-case, so names saved here keep the case the player typed.
	/// </summary>
	public void ChangePlayerName( int ID ){
		playerSelectionScript.playerNameLabels[ ID ].text = playerSelectionScript.playerNameInputFields[ ID ].text == string.Empty ? "Friend" + (ID + 1).ToString() : playerSelectionScript.playerNameInputFields[ ID ].text;
		switch (ID) {
		case 0:
			if (ID != MatchConstants.girlID) {
				selectedTeamPlayers[ 0 ] = playerSelectionScript.playerNameLabels[ ID ].text;
				MatchConstants.player1Name = playerSelectionScript.playerNameLabels[ ID ].text;
				PlayerPrefs.SetString(PlayerPrefTerms.STANDARD_PLAYER_NAME, playerSelectionScript.playerNameLabels[ ID ].text);
			} else {
				selectedTeamPlayers[ 0 ] = playerSelectionScript.playerNameLabels[ ID ].text;
				MatchConstants.player4Name = playerSelectionScript.playerNameLabels[ ID ].text;
				string[] girlPlayerNames = PlayerPrefsX.GetStringArray(PlayerPrefTerms.PLAYER_NAMES_GIRLS);
				girlPlayerNames [0] = MatchConstants.player4Name;
				PlayerPrefsX.SetStringArray(PlayerPrefTerms.PLAYER_NAMES_GIRLS, girlPlayerNames);
			}
			break;
		case 1:
			if (ID != MatchConstants.girlID) {
				selectedTeamPlayers[ 1 ] = playerSelectionScript.playerNameLabels[ ID ].text;
				MatchConstants.player2Name = playerSelectionScript.playerNameLabels[ ID ].text;
			} else {
				selectedTeamPlayers[ 1 ] = playerSelectionScript.playerNameLabels[ ID ].text;
				MatchConstants.player4Name = playerSelectionScript.playerNameLabels[ ID ].text;
				string[] girlPlayerNames = PlayerPrefsX.GetStringArray(PlayerPrefTerms.PLAYER_NAMES_GIRLS);
				girlPlayerNames [0] = MatchConstants.player4Name;
				PlayerPrefsX.SetStringArray(PlayerPrefTerms.PLAYER_NAMES_GIRLS, girlPlayerNames);
			}
			break;
		case 2:
			if (ID != MatchConstants.girlID) {
				selectedTeamPlayers[ 2 ] = playerSelectionScript.playerNameLabels[ ID ].text;
				MatchConstants.player3Name = playerSelectionScript.playerNameLabels[ ID ].text;
			} else {
				selectedTeamPlayers[ 2 ] = playerSelectionScript.playerNameLabels[ ID ].text;
				MatchConstants.player4Name = playerSelectionScript.playerNameLabels[ ID ].text;
				string[] girlPlayerNames = PlayerPrefsX.GetStringArray(PlayerPrefTerms.PLAYER_NAMES_GIRLS);
				girlPlayerNames [0] = MatchConstants.player4Name;
				PlayerPrefsX.SetStringArray(PlayerPrefTerms.PLAYER_NAMES_GIRLS, girlPlayerNames);
			}
			break;
		case 3:
			if (ID != MatchConstants.girlID) {
				selectedTeamPlayers[ 3 ] = playerSelectionScript.playerNameLabels[ ID ].text;
				MatchConstants.player4Name = playerSelectionScript.playerNameLabels[ ID ].text;
			} else {
				selectedTeamPlayers[ 3 ] = playerSelectionScript.playerNameLabels[ ID ].text;
				MatchConstants.player4Name = playerSelectionScript.playerNameLabels[ ID ].text;
				string[] girlPlayerNames = PlayerPrefsX.GetStringArray(PlayerPrefTerms.PLAYER_NAMES_GIRLS);
				girlPlayerNames [0] = MatchConstants.player4Name;
				PlayerPrefsX.SetStringArray(PlayerPrefTerms.PLAYER_NAMES_GIRLS, girlPlayerNames);
			}
			break;
		case 4:
			if (ID != MatchConstants.girlID) {
				selectedTeamPlayers[ 4 ] = playerSelectionScript.playerNameLabels[ ID ].text;
				MatchConstants.player5Name = playerSelectionScript.playerNameLabels[ ID ].text;
			} else {
				selectedTeamPlayers[ 4 ] = playerSelectionScript.playerNameLabels[ ID ].text;
				MatchConstants.player5Name = playerSelectionScript.playerNameLabels[ ID ].text;
				string[] girlPlayerNames = PlayerPrefsX.GetStringArray(PlayerPrefTerms.PLAYER_NAMES_GIRLS);
				girlPlayerNames [0] = MatchConstants.player5Name;
				PlayerPrefsX.SetStringArray(PlayerPrefTerms.PLAYER_NAMES_GIRLS, girlPlayerNames);
			}
			break;
		}
		PlayerPrefsX.SetStringArray("Selected Team Player",selectedTeamPlayers);
		playerSelectionScript.SaveTeamNames (GameConstants.currentMode);
	}
}
