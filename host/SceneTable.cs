// The host's scenes: what each scene the game loads holds, as the engine's scene files would.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class SceneTable
{
	/// <summary>
	/// The build order: Init is loaded first.
	/// </summary>
	public static readonly string[] Names = { "Init", "Intro", "MenuScene", "MatchPlayScene", "EndScene", "Store", "Tutorial", "Blank" };

	static readonly Dictionary<string, Action<SceneBuilder>> rows = new Dictionary<string, Action<SceneBuilder>>
	{
		["Init"] = s =>
		{
			// InitScript keeps its object across scenes: the purchase query and the log viewer ride along with it.
			s.Add<InitScript>("Init").dyn = s.Add<LoadDynamicValues>().gameObject;
			s.Add<InAppPurchaseScript>("Init");
			s.Add<Reporter>("Init");
			s.Add<ReporterGUI>("Init");
			s.Add<AdMaker>();
			s.Add<MessengerHelper>();
			s.Add<SendEmailData>("GooglePlay");
			s.Add<GooglePlayScript>("GooglePlay");
		},
		["Intro"] = s =>
		{
			IntroScript intro = s.Add<IntroScript>();
			intro.exitPopup = s.Obj("ExitPopup");
			intro.exitPopup.SetActive(false);
		},
		["MenuScene"] = s =>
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
		},
		["MatchPlayScene"] = s =>
		{
			MatchPlay match = s.Add<MatchPlay>();
			BatCollider bat = s.Add<BatCollider>("Bat");
			Batsman[] batsmen = s.Many<Batsman>("Batsmen/Batsman0", 6);
			Batsman[] nonStrikers = s.Many<Batsman>("NonStrikers/NonStriker0", 6);
			foreach (Batsman batsman in batsmen.Concat(nonStrikers))
			{
				batsman.batSprites = new SpriteRenderer[6];
				batsman.batHitSounds = new AudioClip[6];
				batsman.gameObject.SetActive(false);
			}
			match.batsman01 = batsmen[0]; match.batsman02 = batsmen[1]; match.batsman03 = batsmen[2];
			match.batsman04 = batsmen[3]; match.batsman05 = batsmen[4]; match.batsman06 = batsmen[5];
			match.nonStriker01 = nonStrikers[0]; match.nonStriker02 = nonStrikers[1]; match.nonStriker03 = nonStrikers[2];
			match.nonStriker04 = nonStrikers[3]; match.nonStriker05 = nonStrikers[4]; match.nonStriker06 = nonStrikers[5];
			match.ExtraElements = new List<Extras>(s.Many<Extras>("Extras/Extra", 22));
			match.ExtraElements.ForEach(e => e.gameObject.SetActive(false));
			OpponentTeamManager opponents = s.Add<OpponentTeamManager>();
			opponents.bowlers = s.Many<Bowler>("Bowlers/Bowler0", 5);
			opponents.fielders = s.Many<Fielder>("Fielders/Fielder0", 5);
			opponents.fielderPositionCoordinates = Enumerable.Range(1, 8).Select(n => s.Obj("Positions/Pos0" + n).transform).ToArray();
			MatchManagerScript manager = s.Add<MatchManagerScript>();
			manager.arcadeModeUI = s.Add<ArcadeMatchUIScript>("ArcadeHUD").gameObject;
			manager.tournamentModeUI = s.Add<TournamentMatchUIScript>("TournamentHUD").gameObject;
			s.Add<Umpire>();
			s.Add<StumpCollider>("Stumps");
			s.Add<OutOfWicketCollider>("OutOfWicket");
			s.Add<FetchShotTiming>();
			s.Add<ShotCalculator>();
			s.Add<Shotball>();
			s.Add<SwipeControl>();
			PauseScreenScript pause = s.Add<PauseScreenScript>("Pause");
			pause.pauseScreen = s.Hidden("Pause/PauseScreen");
			pause.scoreboardScreen = s.Hidden("Pause/Scoreboard");
			pause.loadingScreen = s.Hidden("Pause/Loading");
			s.Add<ReviveScript>("Revive").gameObject.SetActive(false);
			s.Add<LoseScript>();
			s.Add<WinScript>();
			s.Add<Background>();
			s.Add<WideStumpsHandler>();
			s.Add<GameSoundManager>();
			s.Add<TrainSound>();
			DailyChallangeManager challenges = s.Add<DailyChallangeManager>();
			challenges.dailyChallengeBanner = s.Hidden("DailyChallengeBanner");
			foreach (string difficulty in new[] { "easy", "medium", "hard" })
			{
				s.Obj("DailyChallengeBanner/Banner/" + difficulty + "-Coins");
			}
		},
		["EndScene"] = s =>
		{
			// WinUIScript pays for the fixture just played before EndScreenUIScript.Start moves the tournament on.
			s.Add<WinUIScript>("WinUI").rateUsPopup = s.Hidden("WinUI/RateUs");
			EndScreenUIScript end = s.Add<EndScreenUIScript>("EndScreen");
			foreach (FieldInfo field in typeof(EndScreenUIScript).GetFields().Where(f => f.FieldType == typeof(GameObject)))
			{
				field.SetValue(end, s.Hidden("EndScreen/" + field.Name));
			}
			s.Add<AchievementsScript>();
		},
		["Blank"] = s => { },
	};

	public static void Build(string scene, SceneBuilder builder)
	{
		Action<SceneBuilder> row;
		if (rows.TryGetValue(scene, out row))
		{
			row(builder);
		}
		else
		{
			Console.WriteLine("Scene not in the host's table: " + scene);
		}
	}
}
