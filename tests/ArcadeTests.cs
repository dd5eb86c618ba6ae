using System.Linq;
using Xunit;

/// <summary>
/// Issue 8: arcade matches from the menu to the end screen, with pause, revive, rematch and ads.
/// </summary>
public class ArcadeTests
{
	const string ToArcade = Play.ToMenu + "tap SelectModeUIHandler.loadMode1\n";

	/// <summary>
	/// The 1-wicket arcade at the second venue, from the menu to its first ball.
	/// </summary>
	const string ToOneWicketMatch = "tap ArcadeMenuBtnScript.LoadArcadeMode2\ntap ArcadeMenuBtnScript.selectVenue 2\nshow\ntap ArcadeMenuBtnScript.startMatch\n";

	[Fact]
	public void FiveWicketArcadeEndsAfterThirtyBallsOrFiveWicketsAndPaysTwoCoinsARun()
	{
		string data = MatchTests.NewPlayer();
		// Each over's scoreboard is continued; three balls met as in MatchTests and a defence of the thirtieth ball,
		// which would hit the stumps, keep the wickets down to four.
		string over = "wait 80\nshow\ntap PauseScreenScript.ScoreBoardContinueOption true\n";
		string overs = string.Concat(Enumerable.Repeat(over, 4));
		string start = ToArcade + "tap ArcadeMenuBtnScript.LoadArcadeMode1\ntap ArcadeMenuBtnScript.selectVenue 1\nshow\ntap ArcadeMenuBtnScript.startMatch\n";
		string log = Play.Run(data, start + "wait 7.75\nswipe up\nwait 5.5\nswipe left\nwait 5.5\nswipe tap\n" + overs + "wait 72.65\nswipe tap\n" + over);
		Assert.Contains("Rules/matchLengthText: 5 Overs", log);
		Assert.Contains("Rules/totalWicketsText: 5 Wickets", log);
		Assert.Contains("Balls Remaining: 24         Wickets Remaining: 5", log);
		Assert.Contains("Pause/Scoreboard/scoreboardTotalRuns: 7", Play.Shows(log)[1]);
		Assert.Contains("No of Wickets Down / 4", log);
		Assert.Contains("WinUI/arcadeRunsText: 17", log);
		Assert.Contains("WinUI/rewardText: 34", log);

		// Left alone, the next match ends at the fifth wicket; Play Games gets the total of both.
		log = Play.Run(data, start + overs + over);
		Assert.Contains("No of Wickets Down / 5", log);
		Assert.Contains("WinUI/rewardText: 18", log);
		Assert.Contains("Play Games: score 26 to YOUR_LEADERBOARD_ID_ARCADE_5_WICKETS", log);
		Assert.Equal("52", Play.Pref(data, "coinBalance"));
		Assert.Equal("26", Play.Pref(data, "totalRunsScored"));
	}

	[Fact]
	public void OneWicketArcadeShowsTheBestScoresEndsAtTheWicketAndAsksForARatingAfterFiveGames()
	{
		string data = MatchTests.NewPlayer();
		Play.SetPref(data, "RateUsArcadeCounter", 4);
		string log = Play.Run(data, ToArcade + ToOneWicketMatch + "wait 3\nshow\nwait 12\nshow\ntap WinUIScript.OnRatusNow");
		Assert.Contains("Rules/matchLengthText: Unlimited Balls", log);
		Assert.Contains("Rules/totalWicketsText: 1 Wicket", log);
		Assert.Contains("ArcadePanel/runsScoredText2: Score : 0", log);
		Assert.Contains("ArcadePanel/lblBestScores: Your best - 0  World's best - 0", log);
		Assert.Contains("Scene loaded: EndScene", log);
		Assert.Contains("Play Games: score 1 to YOUR_LEADERBOARD_ID_ARCADE_1_WICKET_MATCH", log);
		Assert.Contains("WinUI/rewardText: 2", log);
		Assert.Matches("Scene loaded: EndScene[\\s\\S]*GA event: Rate Us Popup /  /[\\s\\S]*> tap WinUIScript.OnRatusNow", log);
		Assert.Contains("GA event: Rate Us Popup / Rate Now", log);
		Assert.Contains("OpenURL: ", log);
	}

	[Fact]
	public void PauseFreezesPlayTogglesSoundAndResumesAfterACountdownThenHomeGoesToTheMenu()
	{
		string data = MatchTests.NewPlayer();
		// Paused while the second ball is in the air: that ball is bowled again after the countdown.
		string log = Play.Run(data, MatchTests.ToArcadeMatch + "wait 7.5\nkey Escape\nwait 10\nshow\ntap PauseScreenScript.ToggleSound\ntap PauseScreenScript.moreGames\nalert OK\n"
			+ "tap PauseScreenScript.PauseGame\nwait 1.5\nshow\nwait 20\nshow\nkey Escape\ntap PauseScreenScript.homePressed\nwait 1");
		Assert.Matches("key Escape(?:(?!Bowled ball)[\\s\\S])*PauseScreenScript.PauseGame", log);
		Assert.Contains("Alert: Not Connected", log);
		Assert.Contains("MatchPlay/timerDisplay: 2", log);
		Assert.Contains("Balls Remaining: 28         Wickets Remaining: 5", log);
		Assert.Matches("homePressed[\\s\\S]*Scene loaded: MenuScene", log);
		Assert.Equal("0", Play.Pref(data, "soundsEnabled"));
	}

	[Fact]
	public void ReviveWatchedKeepsTheBatsmanInWhileSkippedOrTimedOutEndsTheInnings()
	{
		using (Server server = Server.Start())
		{
			string watched = Play.Run(MatchTests.NewPlayer(), ToArcade + ToOneWicketMatch + "wait 12\ntap ReviveScript.WatchVideo\nwait 10\nshow\nwait 45", server.Address);
			Assert.Contains("Unity Ads: video " + GameConstants.unityRewardZoneID + " shown", watched);
			Assert.Matches("WatchVideo(?:(?!Scene loaded)[\\s\\S])*Scene: MatchPlayScene", watched);
			Assert.Contains("No of Wickets Down / 1", watched);
			// The video restarts the interstitial's timer, so none shows at this end.
			Assert.DoesNotContain("MoPub: interstitial YOUR_MOPUB_ANDROID_PHONE_INTER_ID shown", watched);

			// A minute in the menu lets the interstitial show at the end screen.
			string skipped = Play.Run(MatchTests.NewPlayer(), "wait 1\ntap IntroScript.playBtnFunction\nwait 60\ntap SelectModeUIHandler.loadMode1\n" + ToOneWicketMatch + "wait 12\ntap ReviveScript.Skip\nwait 1", server.Address);
			Assert.Matches("Revive - Skip[\\s\\S]*MoPub: interstitial YOUR_MOPUB_ANDROID_PHONE_INTER_ID shown[\\s\\S]*Scene loaded: EndScene\\s+> wait 1", skipped);

			string timedOut = Play.Run(MatchTests.NewPlayer(), ToArcade + ToOneWicketMatch + "wait 12\nshow\nwait 11", server.Address);
			Assert.Matches("Revive - popup[\\s\\S]*Revive - Skip[\\s\\S]*Scene loaded: EndScene", timedOut);
		}
	}

	[Fact]
	public void RematchSpendsOneAndRestartsOrWithNoneLeftOpensTheStoreOnItsRematchTab()
	{
		string data = MatchTests.NewPlayer();
		string log = Play.Run(data, MatchTests.ToArcadeMatch + "wait 12\nkey Escape\ntap PauseScreenScript.rematchButtonHandler\nwait 3\nshow");
		Assert.Contains("Source / Pause", log);
		Assert.Contains("Balls Remaining: 29         Wickets Remaining: 5", log);
		Assert.Equal("9", Play.Pref(data, "rematchesBalance"));

		string none = MatchTests.NewPlayer();
		Play.SetPref(none, "First Time Play", 1);
		Play.SetPref(none, "rematchesBalance", 0);
		log = Play.Run(none, MatchTests.ToArcadeMatch + "wait 12\nkey Escape\ntap PauseScreenScript.rematchButtonHandler\nwait 1");
		Assert.Contains("Scene loaded: Store", log);
		Assert.Contains("GA event: Open Rematches", log);
	}

	[Fact]
	public void AGullyTargetReachedOffTheLastBallIsAWin()
	{
		string data = MatchTests.NewPlayer();
		Play.SetPref(data, "coinBalance", 30);
		// Scoreboards are continued at once; the taps defend the balls that would be bowled, and the last ball goes for six (11 + 6 against 13).
		int[] defends = { 162, 253, 292, 371, 411, 621, 712, 791, 989 };
		string play = string.Concat(Enumerable.Range(1, 1278).Select(i => "wait 0.1\ntap PauseScreenScript.ScoreBoardContinueOption true\n" + (defends.Contains(i) ? "swipe tap\n" : "")));
		string log = Play.Run(data, "wait 1\ntap IntroScript.playBtnFunction\nwait 1\ntap SelectModeUIHandler.loadMode3\ntap GullyKaRajaUIHandler.loadGully1\ntap GullyKaRajaUIHandler.teamType1Selected\n"
			+ "tap GullyKaRajaScript.playGame\nshow\ntap GullyKaRajaScript.startTheGame\nwait 13.3\nswipe up\nwait 5\n" + play + "swipe up\nwait 5\nshow");
		Assert.Contains("TARGET: Score 13 in 30 balls", log);
		Assert.Matches("TotalRunsOnBoard: 17 [\\s\\S]*BALL DELIVERY TOURNAMENT50", log);
		Assert.Contains("GKR-Win-", log);
		Assert.Equal("50", Play.Pref(data, "coinBalance"));
	}
}
