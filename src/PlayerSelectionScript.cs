using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The player's team on the team screens: the five names of "Selected Team Player" in the labels,
/// each mode's saved team, and the batting orders the match reads.
/// </summary>
public class PlayerSelectionScript : MonoBehaviour
{
	public InputField[] playerNameInputFields = new InputField[5];
	public Text[] playerNameLabels = new Text[5];

	void OnEnable ()
	{
		Messenger.AddListener<string> (MessengerTerms.SET_PLAYERS, SetPlayers);
		Messenger.MarkAsPermanent (MessengerTerms.SET_PLAYERS);
	}

	void OnDisable ()
	{
		Messenger.RemoveListener<string> (MessengerTerms.SET_PLAYERS, SetPlayers);
	}

	/// <summary>
	/// "Continue" brings back the team saved for the current mode; the labels then show the
	/// selected team, the fifth one hidden for a Type2 team of four.
	/// </summary>
	public void SetPlayers (string status)
	{
		string[] saved = GetTeamNames (GameConstants.currentMode);
		if (status == "Continue" && saved != null && saved.Length == 5) {
			PlayerPrefsX.SetStringArray ("Selected Team Player", saved);
		}
		string[] names = PlayerPrefsX.GetStringArray ("Selected Team Player");
		for (int i = 0; i < playerNameLabels.Length && i < names.Length; i++) {
			playerNameLabels [i].text = (names [i] + string.Empty).ToUpper ();
		}
		if (playerNameLabels.Length == 5) {
			playerNameLabels [4].gameObject.SetActive (GameConstants.currentTeamType == TeamTypeEnum.Type1);
		}
	}

	/// <summary>
	/// A new team: the player's own name, then the friends from the name lists, the girl in slot 3
	/// for Type2.
	/// </summary>
	public void RefreshPlayers2Array ()
	{
		string[] boys = PlayerPrefsX.GetStringArray (PlayerPrefTerms.PLAYER_NAMES_BOYS);
		string[] girls = PlayerPrefsX.GetStringArray (PlayerPrefTerms.PLAYER_NAMES_GIRLS);
		string[] players2 = new string[5] {
			PlayerPrefs.GetString (PlayerPrefTerms.STANDARD_PLAYER_NAME),
			boys [1],
			boys [2],
			GameConstants.currentTeamType == TeamTypeEnum.Type1 ? boys [3] : girls [0],
			boys [4]
		};
		PlayerPrefsX.SetStringArray ("Selected Team Player", players2);
	}

	/// <summary>
	/// Keeps the selected team as the given mode's team.
	/// </summary>
	public void SaveTeamNames (ModesEnum mode)
	{
		string[] names = PlayerPrefsX.GetStringArray ("Selected Team Player");
		switch (mode) {
		case ModesEnum.TournamentCup1:
			MatchConstants.Tour1Names = names;
			break;
		case ModesEnum.TournamentCup2:
			MatchConstants.Tour2Names = names;
			break;
		case ModesEnum.TournamentCup3:
			MatchConstants.Tour3Names = names;
			break;
		case ModesEnum.TournamentCup4:
			MatchConstants.Tour4Names = names;
			break;
		case ModesEnum.TournamentCup5:
			MatchConstants.Tour5Names = names;
			break;
		case ModesEnum.TournamentCup6:
			MatchConstants.Tour6Names = names;
			break;
		case ModesEnum.Gully1:
			MatchConstants.Gully1Names = names;
			break;
		case ModesEnum.Gully2:
			MatchConstants.Gully2Names = names;
			break;
		case ModesEnum.Gully3:
			MatchConstants.Gully3Names = names;
			break;
		}
		PlayerPrefs.Save ();
	}

	string[] GetTeamNames (ModesEnum mode)
	{
		switch (mode) {
		case ModesEnum.TournamentCup1:
			return MatchConstants.Tour1Names;
		case ModesEnum.TournamentCup2:
			return MatchConstants.Tour2Names;
		case ModesEnum.TournamentCup3:
			return MatchConstants.Tour3Names;
		case ModesEnum.TournamentCup4:
			return MatchConstants.Tour4Names;
		case ModesEnum.TournamentCup5:
			return MatchConstants.Tour5Names;
		case ModesEnum.TournamentCup6:
			return MatchConstants.Tour6Names;
		case ModesEnum.Gully1:
			return MatchConstants.Gully1Names;
		case ModesEnum.Gully2:
			return MatchConstants.Gully2Names;
		case ModesEnum.Gully3:
			return MatchConstants.Gully3Names;
		default:
			return null;
		}
	}

	/// <summary>
	/// Type1 bats the five boys in the order of the selected team.
	/// </summary>
	public void SetTeam01Orders ()
	{
		GameConstants.batsmenOrderTeam01 = new CharacterEnum[] {
			CharacterEnum.Boy01, CharacterEnum.Boy02, CharacterEnum.Boy03, CharacterEnum.Boy04, CharacterEnum.Boy05
		};
		SetPlayers (string.Empty);
	}

	/// <summary>
	/// Type2 bats four: the girl in her slot (MatchConstants.girlID, the last one unless moved), the
	/// boys in the other slots in order.
	/// </summary>
	public void SetTeam02Orders ()
	{
		int girlSlot = Mathf.Clamp (MatchConstants.girlID, 0, 3);
		int boy = 0;
		GameConstants.batsmenOrderTeam02 = new CharacterEnum[4];
		for (int i = 0; i < 4; i++) {
			GameConstants.batsmenOrderTeam02 [i] = i == girlSlot ? CharacterEnum.Girl01 : (CharacterEnum)boy++;
		}
		SetPlayers (string.Empty);
	}
}
