/*
 * Handles back navigation by either loading a scene or broadcasting Messenger events that hide and
 * show screens. Each instance carries a name, and only the instance whose name matches the static
 * activeBackButtonName acts. The static currentScreen and previousScreen pair chooses the branch
 * and is then updated for the next press. Update turns the Escape key into a dispatch, debounced
 * by a shared timestamp, and finishes the delayed restore that ResetActiveName asks for.
 */
using UnityEngine; 

public class BackBtnHandler : MonoBehaviour 
{
	public static ScreensEnum currentScreen;
	public static ScreensEnum previousScreen;
	public static string activeBackButtonName;
	public string myName;
	public bool isBackLeft = true;
	/// <summary>
	/// Holds one level of history: the name replaced by the last SetActiveName, which
	/// ResetActiveName puts back.
	/// </summary>
	private static string oldActiveButton;

	private static bool shouldReset;
	private static float askedToResetAt;
	private static float lastbackTime;
	private const float INTERVAL = 0.5f;

	public void dispatchBackButtonEvent()
	{
		// Appending string.Empty turns null into "", so a null name and an empty one count as a
		// match.
		if(myName+string.Empty != activeBackButtonName+string.Empty)
		{
			
			return;
		}
		// Branches are tested in order and the first match wins, so the IntroScreen case and the
		// paired previous/current checks take precedence over the broader previousScreen checks
		// further down.
		if(currentScreen==ScreensEnum.IntroScreen)
		{
			// On the menu scene with the permission popup open, back asks for permission again
			// instead of returning to Intro.
			if(Application.loadedLevelName=="MenuScene" && PermissionScript.instance != null && PermissionScript.instance.permissionPopup.activeSelf)
			{
				PermissionScript.instance.AskPermission();
			}
			else
			{
				Application.LoadLevel("Intro");
				currentScreen = ScreensEnum.IntroScreen;
			}
		}
		else if (previousScreen == ScreensEnum.TeamTypeSelectionScreen && currentScreen == ScreensEnum.TeammatesScreen)
		{
			Debug.LogError ("JORDAN");
			Messenger.Broadcast (MessengerTerms.BACK);
		}

		else if (previousScreen == ScreensEnum.TeammatesScreen && currentScreen == ScreensEnum.ManageTeamScreen)
		{
			Debug.LogError ("JORDAN");
			Messenger.Broadcast (MessengerTerms.BACK);
		}
		//Back flow from Leaderboard Screen
		else if (currentScreen == ScreensEnum.LeaderboardScreen)
		{
			Messenger.Broadcast<bool>("LEADERBOARD_SCREEN_VISIBILITY",false);
		}

		else if (currentScreen == ScreensEnum.DailyChalengesScreen)
		{
			Messenger.Broadcast<bool>("CHALLENGES_SCREEN_VISIBILITY",false);
		}

		else if (previousScreen == ScreensEnum.IntroScreen)
		{
			GameConstants.ShowGKRScreen = false;
			Application.LoadLevel ("MenuScene");
			currentScreen = ScreensEnum.SelectModeScreen;
			previousScreen = ScreensEnum.None;
		}

		else if (currentScreen == ScreensEnum.ArcadeModeVenueScreen)
		{
			Messenger.Broadcast<string>(MessengerTerms.SELECT_MODE_VISIBILITY,"Arcade");
			currentScreen = ScreensEnum.ArcadeModeScreen;
			previousScreen = ScreensEnum.SelectModeScreen;
		}
		else if (currentScreen == ScreensEnum.TournamentMainScreen)
		{
			Messenger.Broadcast<string>(MessengerTerms.HIDE_TOURNAMENT_SCREENS,"hideAllScreens");
			Messenger.Broadcast<string>(MessengerTerms.SELECT_MODE_VISIBILITY,"Tournament");
			currentScreen = ScreensEnum.TournamentModeSreen;
			previousScreen = ScreensEnum.SelectModeScreen;
		}

		else if (currentScreen == ScreensEnum.GullyKaRajaMainScreen || previousScreen == ScreensEnum.GullyKaRajaMainScreen)
		{
			Messenger.Broadcast<string>(MessengerTerms.HIDE_GULLY_SCREENS,"hideAllScreens");
			Messenger.Broadcast<string>(MessengerTerms.SELECT_MODE_VISIBILITY,"GullyKaRaja");
			currentScreen = ScreensEnum.GullyKaRajaModeScreen;
			previousScreen = ScreensEnum.SelectModeScreen;
		}
		
		else if (previousScreen == ScreensEnum.TournamentModeSreen)
		{
			Messenger.Broadcast<string>("HIDE_TOURNAMENT_UNLOCKPOPUPS","hide");
			Messenger.Broadcast<string>(MessengerTerms.HIDE_TOURNAMENT_SCREENS,"hideAllScreens");
			Messenger.Broadcast<string>(MessengerTerms.SELECT_MODE_VISIBILITY,"Tournament");
			currentScreen = ScreensEnum.TournamentModeSreen;
			previousScreen = ScreensEnum.SelectModeScreen;
		}
		
		else if (previousScreen == ScreensEnum.GullyKaRajaModeScreen)
		{
			Messenger.Broadcast<string>(MessengerTerms.HIDE_GULLY_SCREENS,"hideAllScreens");
			Messenger.Broadcast<string>(MessengerTerms.SELECT_MODE_VISIBILITY,"GullyKaRaja");
			currentScreen = ScreensEnum.GullyKaRajaModeScreen;
			previousScreen = ScreensEnum.SelectModeScreen;
		}
	}

	/// <summary>
	/// Restores the saved name at once and flags Update to restore it again once more than 0.5
	/// seconds have passed.
	/// </summary>
	internal static void ResetActiveName()
	{
		askedToResetAt = Time.time;
		shouldReset = true;
		activeBackButtonName = oldActiveButton;
	}

	/// <summary>
	/// Only one earlier name is kept: starting from X, setting A then B leaves the saved name as A,
	/// so a reset returns to A and X is lost.
	/// </summary>
	internal static void SetActiveName(string buttonName)
	{
		oldActiveButton = activeBackButtonName;
		activeBackButtonName = buttonName;
	}

	void Update ()
	{
		// Because lastbackTime is static, the first instance to see the key claims the 0.5 s
		// window, and the others fail the interval check in that frame. The key is ignored while
		// the shop, feedback or a popup is open.
		if(!GameConstants.isShopScreenOn && !Feedback.isFeedbackOpen && !GameConstants.isPopupDisplayed && Time.time - lastbackTime > INTERVAL && Input.GetKeyUp(KeyCode.Escape))
		{
			lastbackTime = Time.time;
			isBackLeft = false;
			dispatchBackButtonEvent();
		}
		// Any active instance can complete the reset, since the flag and timestamp are static.
		if (shouldReset && Time.time-askedToResetAt > 0.5f)
		{
			activeBackButtonName = oldActiveButton;
			shouldReset = false;
		}
	}
}
