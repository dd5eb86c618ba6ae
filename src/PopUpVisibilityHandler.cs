/*
 * Opens and closes popups in answer to Messenger messages. "showpopup" carries a name and a kind:
 * the name branches open a single popup, kind 2 opens a new-or-continue popup under its shared
 * parent, and kind 3 opens one unlock popup under its parent after hiding the others. For gully 2
 * and 3, the unlock popup is skipped when StoreConstants.Bat3Status or Bat5Status is above 0. In
 * that case the cups are unlocked and the gully is loaded at once through GullyKaRajaUIHandler.
 */
using UnityEngine;

public class PopUpVisibilityHandler : MonoBehaviour
{
	public GameObject umpirePopup;

	public GameObject bettingPopup;

	public GameObject teamNamePopUp;

	public GameObject tournamentNewContinueParent;

	public GameObject tournament1NewContinue;

	public GameObject tournament2NewContinue;

	public GameObject tournament3NewContinue;

	public GameObject tournament4NewContinue;

	public GameObject tournament5NewContinue;

	public GameObject tournament6NewContinue;

	public GameObject gully1NewContinue;

	public GameObject gully2NewContinue;

	public GameObject gully3NewContinue;

	public GameObject notEnoughCoinsPopup;

	public GameObject notEnoughSpinsPopup;

	public GameObject tournament2TargetPopup;

	public GameObject tournament5TargetPopup;

	public GameObject tournamentUnlockParent;

	public GameObject tournament2UnlockPopup;

	public GameObject tournament3UnlockPopup;

	public GameObject tournament4UnlockPopup;

	public GameObject tournament5UnlockPopup;

	public GameObject tournament6UnlockPopup;

	public GameObject gully2UnlockPopup;

	public GameObject gully3UnlockPopup;

	public GameObject signInBonusPopup;

	public GameObject tourneyUnlockPopup;

	public GameObject tourneyNewContinue;

	/// <summary>
	/// May be left unassigned; Unity's bool conversion is checked before unlockCups is called on
	/// it.
	/// </summary>
	public ModesUnlockScript mus;

	private void OnEnable()
	{
		Messenger.AddListener("showpopup", new Callback<string, int>(ShowPopup));
		Messenger.MarkAsPermanent("showpopup");
		Messenger.AddListener("HIDE_TOURNAMENT_UNLOCKPOPUPS", new Callback<string>(ShowHideUnlockPopups));
		Messenger.MarkAsPermanent("HIDE_TOURNAMENT_UNLOCKPOPUPS");
	}

	private void OnDisable()
	{
		Messenger.RemoveListener("showpopup", new Callback<string, int>(ShowPopup));
		Messenger.RemoveListener("HIDE_TOURNAMENT_UNLOCKPOPUPS", new Callback<string>(ShowHideUnlockPopups));
	}

	private void ShowHideUnlockPopups(string action)
	{
		// Appending string.Empty turns a null action into "" so Trim and ToLower don't throw; a
		// value such as " Hide " still matches.
		if ((action + string.Empty).Trim().ToLower() == "hide")
		{
			tourneyUnlockPopup.SetActive(false);
			tournamentUnlockParent.SetActive(false);
		}
	}

	/// <summary>
	/// popupName picks a popup; popupKind is 2 for a new-or-continue popup and 3 for an unlock popup, and the
	/// two can combine with the name branches above.
	/// </summary>
	private void ShowPopup(string popupName = "", int popupKind = 0)
	{
		Debug.Log("SHOW POPUP" + popupName + popupKind);
		if (popupName == "teamscreen")
		{
			// popupKind is forced to 1 so the team-name popup never opens a new-or-continue or unlock
			// popup as well.
			popupKind = 1;
			teamNamePopUp.SetActive(true);
		}
		else if (popupName == "hide")
		{
			// Closes the team-name popup and every new-or-continue popup together with their
			// parent; unlock popups are closed by HIDE_TOURNAMENT_UNLOCKPOPUPS instead.
			teamNamePopUp.SetActive(false);
			tournamentNewContinueParent.SetActive(false);
			tournament1NewContinue.SetActive(false);
			tournament2NewContinue.SetActive(false);
			tournament3NewContinue.SetActive(false);
			tournament4NewContinue.SetActive(false);
			tournament5NewContinue.SetActive(false);
			tournament6NewContinue.SetActive(false);
			gully1NewContinue.SetActive(false);
			gully2NewContinue.SetActive(false);
			gully3NewContinue.SetActive(false);
			tourneyNewContinue.SetActive(false);
		}
		else if (popupName == "betting")
		{
			bettingPopup.SetActive(true);
			// Betting becomes its own screen for back navigation, and back returns to the Gully Ka
			// Raja main screen.
			BackBtnHandler.currentScreen = ScreensEnum.BettingScreen;
			BackBtnHandler.previousScreen = ScreensEnum.GullyKaRajaMainScreen;
			Messenger.Broadcast("bottomButtons", ScreensEnum.BettingScreen);
		}
		else if (popupName == "umpire")
		{
			umpirePopup.SetActive(true);
		}
		else if (popupName == "nocoins")
		{
			notEnoughCoinsPopup.SetActive(true);
		}
		else if (popupName == "tournament2popup")
		{
			tournament2TargetPopup.SetActive(true);
		}
		else if (popupName == "tournament5popup")
		{
			tournament5TargetPopup.SetActive(true);
		}
		else if (popupName == "nospins")
		{
			notEnoughSpinsPopup.SetActive(true);
		}
		// Runs after the name branches, so a name such as "gully2unlock" sent with kind 3 matches
		// none of them and is handled only here. CloseNewContinuePopup sends -1, so "hide"
		// triggers neither kind.
		if (popupKind == 2)
		{
			showTournamentNewContinuePopups(popupName);
		}
		else if (popupKind == 3)
		{
			showTournamentUnlockPopups(popupName);
		}
	}

	private void showTournamentUnlockPopups(string popupName)
	{
		// All unlock popups are hidden first, so only the named one stays open under the shared
		// parent.
		hideAllUnlockPopups();
		if (popupName == "tournament2unlock")
		{
			ModesUnlockScript.currentTournament = "tournament2";
			tournament2UnlockPopup.SetActive(true);
		}
		else if (popupName == "tournament3unlock")
		{
			ModesUnlockScript.currentTournament = "tournament3";
			tournament3UnlockPopup.SetActive(true);
		}
		else if (popupName == "tournament4unlock")
		{
			ModesUnlockScript.currentTournament = "tournament4";
			tournament4UnlockPopup.SetActive(true);
		}
		else if (popupName == "tournament5unlock")
		{
			ModesUnlockScript.currentTournament = "tournament5";
			tournament5UnlockPopup.SetActive(true);
		}
		else if (popupName == "tournament6unlock")
		{
			ModesUnlockScript.currentTournament = "tournament6";
			tournament6UnlockPopup.SetActive(true);
		}
		else if (popupName == "gully2unlock")
		{
			ModesUnlockScript.currentTournament = "gully2";
			gully2UnlockPopup.SetActive(true);
			// With Bat3Status above 0, the popup is turned off again, unlockCups(3) runs if mus is
			// set, and loadGully2 is called on the first GullyKaRajaUIHandler found. The early
			// return keeps the unlock parent closed.
			if (StoreConstants.Bat3Status > 0)
			{
				gully2UnlockPopup.SetActive(false);
				if ((bool)mus)
				{
					mus.unlockCups(3);
				}
				tournamentUnlockParent.SetActive(false);
				Object.FindObjectOfType<GullyKaRajaUIHandler>().loadGully2();
				return;
			}
		}
		else if (popupName == "gully3unlock")
		{
			ModesUnlockScript.currentTournament = "gully3";
			gully3UnlockPopup.SetActive(true);
			// The same shortcut for gully 3, using Bat5Status, unlockCups(4) and loadGully3.
			if (StoreConstants.Bat5Status > 0)
			{
				gully3UnlockPopup.SetActive(false);
				if ((bool)mus)
				{
					mus.unlockCups(4);
				}
				tournamentUnlockParent.SetActive(false);
				Object.FindObjectOfType<GullyKaRajaUIHandler>().loadGully3();
				return;
			}
		}
		else if (popupName == "tourneyunlock")
		{
			tourneyUnlockPopup.SetActive(true);
		}
		// Reached for every name except the two shortcut cases, including names that match no
		// branch.
		tournamentUnlockParent.SetActive(true);
	}

	private void hideAllUnlockPopups()
	{
		tournament2UnlockPopup.SetActive(false);
		tournament3UnlockPopup.SetActive(false);
		tournament4UnlockPopup.SetActive(false);
		tournament5UnlockPopup.SetActive(false);
		tournament6UnlockPopup.SetActive(false);
		gully2UnlockPopup.SetActive(false);
		gully3UnlockPopup.SetActive(false);
		tourneyUnlockPopup.SetActive(false);
	}

	private void showTournamentNewContinuePopups(string popupName)
	{
		// The parent is turned on even when the name matches none of the branches below.
		tournamentNewContinueParent.SetActive(true);
		if (popupName == "tournament1newcontinue")
		{
			tournament1NewContinue.SetActive(true);
		}
		else if (popupName == "tournament2newcontinue")
		{
			tournament2NewContinue.SetActive(true);
		}
		else if (popupName == "tournament3newcontinue")
		{
			tournament3NewContinue.SetActive(true);
		}
		else if (popupName == "tournament4newcontinue")
		{
			tournament4NewContinue.SetActive(true);
		}
		else if (popupName == "tournament5newcontinue")
		{
			tournament5NewContinue.SetActive(true);
		}
		else if (popupName == "tournament6newcontinue")
		{
			tournament6NewContinue.SetActive(true);
		}
		else if (popupName == "gully1newcontinue")
		{
			gully1NewContinue.SetActive(true);
		}
		else if (popupName == "gully2newcontinue")
		{
			gully2NewContinue.SetActive(true);
		}
		else if (popupName == "gully3newcontinue")
		{
			gully3NewContinue.SetActive(true);
		}
		else if (popupName == "tourneynewcontinue")
		{
			tourneyNewContinue.SetActive(true);
		}
	}

	public void CloseNewContinuePopup()
	{
		// Kind -1 means only the "hide" name branch runs. The tournament screens are then hidden,
		// and the select-mode screen is told to show Tournament.
		Messenger.Broadcast("showpopup", "hide", -1);
		Messenger.Broadcast(MessengerTerms.HIDE_TOURNAMENT_SCREENS, "hideAllScreens");
		Messenger.Broadcast(MessengerTerms.SELECT_MODE_VISIBILITY, "Tournament");
	}
}
