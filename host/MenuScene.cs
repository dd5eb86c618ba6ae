// The host's MenuScene: the main menu with its mode screens and popups.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static partial class SceneTable
{
	static void MenuScene(SceneBuilder s)
	{
		SelectModeUIHandler menu = s.Add<SelectModeUIHandler>("Menu");
		menu.mainMenuScreen = s.Obj("Menu/MainMenu");
		menu.modeScreens = s.Hidden("Menu/Modes");
		ArcadeMenuBtnScript arcade = s.Add<ArcadeMenuBtnScript>("Menu/Modes/Arcade");
		menu.mode1Screen = arcade.gameObject;
		menu.mode1Screen.SetActive(false);
		menu.mode2Screen = s.Hidden("Menu/Modes/Tournaments");
		menu.mode3Screen = s.Hidden("Menu/Modes/Gullies");
		menu.careerScreen = s.Hidden("Menu/Career");
		menu.loadingScreen = arcade.loadingScreen = s.Hidden("Menu/LoadingScreen");
		menu.spinWheelObject = s.Hidden("Menu/SpinWheel");
		menu.spinWheelText = s.Obj("Menu/SpinWheel/Spins").AddComponent<Text>();
		menu.spinWheelCloseObject = s.Hidden("Menu/SpinWheelClose");
		menu.DR = s.Hidden("Menu/DailyReward");
		arcade.arcadeModeBtnScreen = s.Obj("Menu/Modes/Arcade/Modes");
		arcade.arcadeVenueSelectionScreen = s.Hidden("Menu/Modes/Arcade/Venues");
		arcade.arcadeModeRulesScreen = s.Add<MatchRulesUIHandler>("Menu/Modes/Arcade/Rules").gameObject;
		arcade.arcadeModeRulesScreen.SetActive(false);
		DynamicAlsoPlay alsoPlay = s.Add<DynamicAlsoPlay>("Menu/MainMenu/AlsoPlay");
		alsoPlay.alsoPlayObjects = s.Hidden("Menu/MainMenu/AlsoPlay/Games");
		alsoPlay.lblLoading = s.Obj("Menu/MainMenu/AlsoPlay/Loading");
		s.Add<PermissionScript>().permissionPopup = s.Hidden("PermissionScript/Popup");
		// The profile screen: the tournament and gully handlers (MenuTournaments, MenuGullies) point their profileScreen at s.Obj("Menu/Profile").
		s.Add<PlayerUIScript>("Menu/Profile");
		GameObject profile = s.Hidden("Menu/Profile");
		// The profile's play button and the spin wheel's skip close their screens, as their onClick lists in the scene did.
		Clicks["PlayerUIScript.teamNamePlayButton"] = () => profile.SetActive(false);
		Clicks["SelectModeUIHandler.spinWheelSkip"] = () => { menu.spinWheelObject.SetActive(false); menu.spinWheelCloseObject.SetActive(false); };
		s.Add<BackBtnHandler>();
		s.Add<BottomBtnDisableHandler>();
		s.Add<MenuDispatcherScript>();
		s.Add<AchievementsScript>();
		s.Add<ShopButtonUIHandler>();
		PopUpVisibilityHandler popups = s.Add<PopUpVisibilityHandler>("Popups");
		// The new-or-continue popups are children of tournamentNewContinueParent, which PopUpVisibilityHandler shows and hides with them.
		foreach (FieldInfo field in typeof(PopUpVisibilityHandler).GetFields().Where(f => f.FieldType == typeof(GameObject)))
		{
			field.SetValue(popups, s.Hidden("Popups/" + (field.Name.EndsWith("NewContinue") ? "tournamentNewContinueParent/" : "") + field.Name));
		}
		// The screens' titles, so that `show` tells which screen is up (added straight to their objects: Fill must not take them for the code's Text fields).
		Label(s.Obj("Menu/MainMenu/Title"), "Main Menu");
		Label(s.Obj("Menu/Modes/Arcade/Modes/Title"), "Arcade: 5 Wickets or 1 Wicket");
		Label(s.Obj("Menu/Modes/Arcade/Venues/Title"), "Venues");
		Label(s.Obj("Menu/Modes/Tournaments/Title"), "Tournaments");
		Label(s.Obj("Menu/Modes/Gullies/Title"), "Gullies");
		Label(s.Obj("Menu/SpinWheel/Title"), "Spin Wheel");
		Label(s.Obj("Menu/LoadingScreen/Title"), "Loading...");
		Label(s.Obj("Menu/MainMenu/AlsoPlay/Loading/Title"), "Loading...");
		Label(s.Obj("Menu/MainMenu/AlsoPlay/Games/Title"), "Also Play");
		Label(s.Obj("PermissionScript/Popup/Title"), "Allow location and microphone");
		MenuTournaments(s, menu);
		MenuGullies(s, menu);
		MenuRecords(s, menu);
	}

	static partial void MenuTournaments(SceneBuilder s, SelectModeUIHandler menu);

	static partial void MenuGullies(SceneBuilder s, SelectModeUIHandler menu);

	static partial void MenuRecords(SceneBuilder s, SelectModeUIHandler menu);
}
