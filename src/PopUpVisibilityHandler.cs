using UnityEngine;

/// <summary>
/// Shows and hides popups by name in answer to "showpopup" (name, kind) and
/// "HIDE_TOURNAMENT_UNLOCKPOPUPS".
/// </summary>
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

	private void ShowHideUnlockPopups(string arg1)
	{
		// Appending the empty string turns null into "", and the test ignores case and surrounding
		// spaces.
		if ((arg1 + string.Empty).Trim().ToLower() == "hide")
		{
			tourneyUnlockPopup.SetActive(false);
			tournamentUnlockParent.SetActive(false);
		}
	}

	/// <summary>
	/// arg1 picks a popup; arg2 is 2 for a new-or-continue popup and 3 for an unlock popup, and the
	/// two can combine with the name branches above.
	/// </summary>
	private void ShowPopup(string arg1 = "", int arg2 = 0)
	{
		Debug.Log("SHOW POPUP" + arg1 + arg2);
		if (arg1 == "teamscreen")
		{
			// arg2 is forced to 1 so the team-name popup never opens a new-or-continue or unlock
			// popup as well.
			arg2 = 1;
			teamNamePopUp.SetActive(true);
		}
		else if (arg1 == "hide")
		{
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
		else if (arg1 == "betting")
		{
			bettingPopup.SetActive(true);
			BackBtnHandler.currentScreen = ScreensEnum.BettingScreen;
			BackBtnHandler.previousScreen = ScreensEnum.GullyKaRajaMainScreen;
			Messenger.Broadcast("bottomButtons", ScreensEnum.BettingScreen);
		}
		else if (arg1 == "umpire")
		{
			umpirePopup.SetActive(true);
		}
		else if (arg1 == "nocoins")
		{
			notEnoughCoinsPopup.SetActive(true);
		}
		else if (arg1 == "tournament2popup")
		{
			tournament2TargetPopup.SetActive(true);
		}
		else if (arg1 == "tournament5popup")
		{
			tournament5TargetPopup.SetActive(true);
		}
		else if (arg1 == "nospins")
		{
			notEnoughSpinsPopup.SetActive(true);
		}
		if (arg2 == 2)
		{
			showTournamentNewContinuePopups(arg1);
		}
		else if (arg2 == 3)
		{
			showTournamentUnlockPopups(arg1);
		}
	}

	private void showTournamentUnlockPopups(string arg1)
	{
		// All unlock popups are cleared first so only the requested one is visible.
		hideAllUnlockPopups();
		if (arg1 == "tournament2unlock")
		{
			ModesUnlockScript.currentTournament = "tournament2";
			tournament2UnlockPopup.SetActive(true);
		}
		else if (arg1 == "tournament3unlock")
		{
			ModesUnlockScript.currentTournament = "tournament3";
			tournament3UnlockPopup.SetActive(true);
		}
		else if (arg1 == "tournament4unlock")
		{
			ModesUnlockScript.currentTournament = "tournament4";
			tournament4UnlockPopup.SetActive(true);
		}
		else if (arg1 == "tournament5unlock")
		{
			ModesUnlockScript.currentTournament = "tournament5";
			tournament5UnlockPopup.SetActive(true);
		}
		else if (arg1 == "tournament6unlock")
		{
			ModesUnlockScript.currentTournament = "tournament6";
			tournament6UnlockPopup.SetActive(true);
		}
		else if (arg1 == "gully2unlock")
		{
			ModesUnlockScript.currentTournament = "gully2";
			gully2UnlockPopup.SetActive(true);
			// Owning this bat unlocks gully 2 at once: the popup closes, cups are unlocked and the
			// gully loads again, which now passes its lock check.
			if (StoreConstants.Bat3Status > 0)
			{
				gully2UnlockPopup.SetActive(false);
				if ((bool)mus)
				{
					mus.unlockCups(3);
				}
				tournamentUnlockParent.SetActive(false);
				Object.FindObjectOfType<GullyKaRajaUIHandler>().loadGully2();
				// Returning skips reopening the unlock parent below.
				return;
			}
		}
		else if (arg1 == "gully3unlock")
		{
			ModesUnlockScript.currentTournament = "gully3";
			gully3UnlockPopup.SetActive(true);
			// Same shortcut for gully 3, keyed on a different bat.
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
		else if (arg1 == "tourneyunlock")
		{
			tourneyUnlockPopup.SetActive(true);
		}
		// An unknown name still shows the unlock parent with every child popup hidden.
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

	private void showTournamentNewContinuePopups(string arg1)
	{
		// The parent is shown even when the name matches no popup.
		tournamentNewContinueParent.SetActive(true);
		if (arg1 == "tournament1newcontinue")
		{
			tournament1NewContinue.SetActive(true);
		}
		else if (arg1 == "tournament2newcontinue")
		{
			tournament2NewContinue.SetActive(true);
		}
		else if (arg1 == "tournament3newcontinue")
		{
			tournament3NewContinue.SetActive(true);
		}
		else if (arg1 == "tournament4newcontinue")
		{
			tournament4NewContinue.SetActive(true);
		}
		else if (arg1 == "tournament5newcontinue")
		{
			tournament5NewContinue.SetActive(true);
		}
		else if (arg1 == "tournament6newcontinue")
		{
			tournament6NewContinue.SetActive(true);
		}
		else if (arg1 == "gully1newcontinue")
		{
			gully1NewContinue.SetActive(true);
		}
		else if (arg1 == "gully2newcontinue")
		{
			gully2NewContinue.SetActive(true);
		}
		else if (arg1 == "gully3newcontinue")
		{
			gully3NewContinue.SetActive(true);
		}
		else if (arg1 == "tourneynewcontinue")
		{
			tourneyNewContinue.SetActive(true);
		}
	}

	public void CloseNewContinuePopup()
	{
		// -1 matches neither popup kind, so only the "hide" branch runs.
		Messenger.Broadcast("showpopup", "hide", -1);
		Messenger.Broadcast(MessengerTerms.HIDE_TOURNAMENT_SCREENS, "hideAllScreens");
		Messenger.Broadcast(MessengerTerms.SELECT_MODE_VISIBILITY, "Tournament");
	}
}
