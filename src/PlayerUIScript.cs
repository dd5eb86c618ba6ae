/*
 * Shows and saves the player's name and team name. On enable, the typed and suggested fields are
 * filled from PlayerPrefs, defaulting to "Player" and "Player Team". The two button methods write
 * the typed values back, substituting a default when a field is empty.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerUIScript : MonoBehaviour
{
	public Text playerTeamText;

	public Text suggestedTeamText;

	public Text playerNameText;

	public Text suggestedNameText;

	private void OnEnable()
	{
		Debug.Log("PLAYER SCRIPT" + PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_TEAM, "Player Team"));
		suggestedTeamText.text = PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_TEAM, "Player Team");
		playerTeamText.text = PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_TEAM, "Player Team");
		playerNameText.text = PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_NAME, "Player");
		suggestedNameText.text = PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_NAME, "Player");
	}

	public void teamPlayerNameButton()
	{
		// An empty typed name is stored as "Player", so the saved name is never empty.
		if (playerNameText.text == string.Empty)
		{
			PlayerPrefs.SetString(PlayerPrefTerms.STANDARD_PLAYER_NAME, "Player");
		}
		else
		{
			PlayerPrefs.SetString(PlayerPrefTerms.STANDARD_PLAYER_NAME, playerNameText.text);
		}
	}

	public void teamNamePlayButton()
	{
		// An empty typed team falls back to the suggested text, which holds the saved team or
		// "Player Team".
		if (playerTeamText.text == string.Empty)
		{
			if (suggestedTeamText.text == "Player Team")
			{
				PlayerPrefs.SetString(PlayerPrefTerms.STANDARD_PLAYER_TEAM, "Player Team");
			}
			else
			{
				PlayerPrefs.SetString(PlayerPrefTerms.STANDARD_PLAYER_TEAM, suggestedTeamText.text);
			}
		}
		else
		{
			PlayerPrefs.SetString(PlayerPrefTerms.STANDARD_PLAYER_TEAM, playerTeamText.text);
		}
		// Setting profileScreenShown stops GullyKaRajaUIHandler.showProfileScreen from opening the
		// profile screen again.
		GameConstants.profileScreenShown = true;
		BackBtnHandler.currentScreen = ScreensEnum.SelectModeScreen;
		Messenger.Broadcast("bottomButtons", ScreensEnum.SelectModeScreen);
	}
}
