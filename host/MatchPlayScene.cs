// The host's MatchPlayScene: the match with its batsmen, bowlers, fielders, colliders and HUDs.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static partial class SceneTable
{
	/// <summary>
	/// Every Add happens while EngineLoop.Building holds, so Awake runs later in EndBuild, in the
	/// order components were added here.
	/// </summary>
	static void MatchPlayScene(SceneBuilder s)
	{
		// The opponents' Awake takes the equipment from the store before MatchPlay's Awake gives the batsmen their bat.
		OpponentTeamManager opponents = s.Add<OpponentTeamManager>();
		opponents.bowlers = s.Many<Bowler>("Bowlers/Bowler0", 5);
		opponents.fielders = s.Many<Fielder>("Fielders/Fielder0", 5);
		// Pos01 to Pos08 give eight fielding spots for the five fielders.
		opponents.fielderPositionCoordinates = Enumerable.Range(1, 8).Select(n => s.Obj("Positions/Pos0" + n).transform).ToArray();
		MatchPlay match = s.Add<MatchPlay>();
		BatCollider bat = s.Add<BatCollider>("Bat");
		Batsman[] batsmen = s.Many<Batsman>("Batsmen/Batsman0", 6);
		Batsman[] nonStrikers = s.Many<Batsman>("NonStrikers/NonStriker0", 6);
		foreach (Batsman batsman in batsmen.Concat(nonStrikers))
		{
			// Each gets six empty slots for bat sprites and hit sounds. Every batsman and
			// non-striker starts inactive, so its Awake waits until it is first shown.
			batsman.batSprites = new SpriteRenderer[6];
			batsman.batHitSounds = new AudioClip[6];
			batsman.gameObject.SetActive(false);
		}
		match.batsman01 = batsmen[0]; match.batsman02 = batsmen[1]; match.batsman03 = batsmen[2];
		match.batsman04 = batsmen[3]; match.batsman05 = batsmen[4]; match.batsman06 = batsmen[5];
		match.nonStriker01 = nonStrikers[0]; match.nonStriker02 = nonStrikers[1]; match.nonStriker03 = nonStrikers[2];
		match.nonStriker04 = nonStrikers[3]; match.nonStriker05 = nonStrikers[4]; match.nonStriker06 = nonStrikers[5];
		// The 22 extras are built and hidden before the manager is added.
		match.ExtraElements = new List<Extras>(s.Many<Extras>("Extras/Extra", 22));
		match.ExtraElements.ForEach(e => e.gameObject.SetActive(false));
		MatchManagerScript manager = s.Add<MatchManagerScript>();
		// The arcade HUD's scene layout is the 5-wicket one: the 1-wicket panel, its score and the best scores start hidden.
		ArcadeMatchUIScript arcadeHUD = s.Add<ArcadeMatchUIScript>("ArcadeHUD");
		manager.arcadeModeUI = arcadeHUD.gameObject;
		arcadeHUD.scorePanel = s.Obj("ArcadeHUD/ScorePanel");
		arcadeHUD.arcadePanel = s.Hidden("ArcadeHUD/ArcadePanel");
		arcadeHUD.lblBestScores = s.Obj("ArcadeHUD/ArcadePanel/lblBestScores").AddComponent<UnityEngine.UI.Text>();
		arcadeHUD.runsScoredText2 = s.Obj("ArcadeHUD/ArcadePanel/runsScoredText2").AddComponent<UnityEngine.UI.Text>();
		TournamentMatchUIScript tournamentHUD = s.Add<TournamentMatchUIScript>("TournamentHUD");
		manager.tournamentModeUI = tournamentHUD.gameObject;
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
		// The scoreboard's texts are on the scoreboard, which the arcade's pause shows too.
		foreach (FieldInfo field in typeof(TournamentMatchUIScript).GetFields().Where(f => f.Name.StartsWith("scoreboard") && f.FieldType != typeof(GameObject)))
		{
			// An array field keeps the length the HUD already gave it, while a null array or a
			// single Text gets one slot. A field scoreboardX of length 2 is filled from
			// Pause/Scoreboard/scoreboardX0 and scoreboardX1. Scoreboard fields of type GameObject
			// are left out by the filter.
			UnityEngine.UI.Text[] texts = field.GetValue(tournamentHUD) as UnityEngine.UI.Text[] ?? new UnityEngine.UI.Text[1];
			for (int k = 0; k < texts.Length; k++)
			{
				texts[k] = s.Obj("Pause/Scoreboard/" + field.Name + (field.FieldType.IsArray ? k.ToString() : "")).AddComponent<UnityEngine.UI.Text>();
			}
			// Array fields get the filled array back; single fields get its one entry.
			field.SetValue(tournamentHUD, field.FieldType.IsArray ? texts : (object)texts[0]);
		}
		pause.loadingScreen = s.Hidden("Pause/Loading");
		// Revive starts inactive, so EndBuild skips it and its Awake runs when it is first
		// activated.
		s.Add<ReviveScript>("Revive").gameObject.SetActive(false);
		s.Add<LoseScript>();
		s.Add<WinScript>();
		s.Add<Background>();
		// WideStumpsHandler gets three empty option slots.
		s.Add<WideStumpsHandler>().wideStumpOptions = new GameObject[3];
		s.Add<GameSoundManager>();
		s.Add<TrainSound>();
		DailyChallangeManager challenges = s.Add<DailyChallangeManager>();
		// The banner starts hidden; its description and reward texts sit under Banner.
		challenges.dailyChallengeBanner = s.Hidden("DailyChallengeBanner");
		challenges.bannerDesc = s.Obj("DailyChallengeBanner/Banner/Desc").AddComponent<UnityEngine.UI.Text>();
		challenges.bannerReward = s.Obj("DailyChallengeBanner/Banner/Reward").AddComponent<UnityEngine.UI.Text>();
		foreach (string difficulty in new[] { "easy", "medium", "hard" })
		{
			// One object per difficulty, easy-Coins to hard-Coins, is created but not wired to any
			// field.
			s.Obj("DailyChallengeBanner/Banner/" + difficulty + "-Coins");
		}
	}
}
