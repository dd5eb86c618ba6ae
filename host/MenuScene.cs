// The host's MenuScene: the main menu with its mode screens and popups.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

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
		menu.loadingScreen = arcade.loadingScreen = s.Hidden("Menu/Loading");
		menu.spinWheelObject = s.Hidden("Menu/SpinWheel");
		menu.spinWheelCloseObject = s.Hidden("Menu/SpinWheelClose");
		menu.DR = s.Hidden("Menu/DailyReward");
		arcade.arcadeModeBtnScreen = s.Obj("Menu/Modes/Arcade/Modes");
		arcade.arcadeVenueSelectionScreen = s.Hidden("Menu/Modes/Arcade/Venues");
		arcade.arcadeModeRulesScreen = s.Add<MatchRulesUIHandler>("Menu/Modes/Arcade/Rules").gameObject;
		arcade.arcadeModeRulesScreen.SetActive(false);
		s.Add<DynamicAlsoPlay>("Menu/MainMenu/AlsoPlay").alsoPlayObjects = s.Hidden("Menu/MainMenu/AlsoPlay/Games");
		s.Add<PermissionScript>().permissionPopup = s.Hidden("PermissionScript/Popup");
		s.Add<BackBtnHandler>();
		s.Add<BottomBtnDisableHandler>();
		s.Add<MenuDispatcherScript>();
		s.Add<AchievementsScript>();
		s.Add<ShopButtonUIHandler>();
		PopUpVisibilityHandler popups = s.Add<PopUpVisibilityHandler>("Popups");
		foreach (FieldInfo field in typeof(PopUpVisibilityHandler).GetFields().Where(f => f.FieldType == typeof(GameObject)))
		{
			field.SetValue(popups, s.Hidden("Popups/" + field.Name));
		}
		MenuTournaments(s, menu);
		MenuGullies(s, menu);
		MenuRecords(s, menu);
	}

	static partial void MenuTournaments(SceneBuilder s, SelectModeUIHandler menu);

	static partial void MenuGullies(SceneBuilder s, SelectModeUIHandler menu);

	static partial void MenuRecords(SceneBuilder s, SelectModeUIHandler menu);
}
