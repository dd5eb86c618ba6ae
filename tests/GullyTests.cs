/*
 * Drives gully mode with Play.Run scripts built from the constants and helpers below, then checks
 * the log, the show outputs and the prefs for the ladder, the locks, the stakes and the final.
 * Player gives a fresh MatchTests player with a chosen coin balance. Tests that need a later point
 * in a gully set its match numbers and won flags as prefs before the run. Hits starts the match
 * and swipes at the first balls of the seeded run, so the outcomes depend on its fixed timings.
 */
using System.IO;
using System.Linq;
using Xunit;

/// <summary>
/// Issue 10: Gully Ka Raja: a gully's ladder of 15 matches, its stakes, its matches and its final.
/// </summary>
public class GullyTests
{
	const string ToGullies = Play.ToMenu + "tap SelectModeUIHandler.loadMode3\n";

	const string NewGully1 = ToGullies + "tap GullyKaRajaUIHandler.loadGully1\ntap GullyKaRajaUIHandler.teamType1Selected\n";

	const string Bet = "tap GullyKaRajaScript.playGame\n";

	/// <summary>
	/// Starts the match from the open betting popup and hits the first balls of this seeded run for four or six
	/// (a swipe at a no-ball or a wide among them reaches no bat).
	/// </summary>
	static string Hits(int balls)
	{
		// These are the seconds to wait before each swipe: 2.3 s for the first ball, then about
		// 5.5 s between balls. Take stops at the end of the array, so asking for more than ten
		// balls still gives ten swipes.
		string[] waits = { "2.3", "5.48", "5.48", "5.46", "5.48", "5.48", "5.48", "5.46", "5.48", "5.48" };
		return "tap GullyKaRajaScript.startTheGame\n" + string.Concat(waits.Take(balls).Select(w => "wait " + w + "\nswipe up\n")) + "wait 5\n";
	}

	static string Player(int coins)
	{
		string data = MatchTests.NewPlayer();
		Play.SetPref(data, "coinBalance", coins);
		return data;
	}

	[Fact]
	public void Gully1OpensOnALadderOfDownloadedTeamsAndALaterVisitContinuesIt()
	{
		string data = Player(0);
		Play.Run(data, NewGully1);
		string[] opponents = Play.PrefArray(data, "Gully 1 Opponents");
		// A new gully 1 draws its 15 opponents from downloaded teams 16 to 30, which are indices
		// 15 to 29 of the 50.
		Assert.Equal(Play.PrefArray(data, "Downloaded Teams").Skip(15).Take(15), opponents);
		Assert.Equal(new[] { "unlocked", "locked" }, Play.PrefArray(data, "Gully 1 Match Status").Take(2));
		string log = Play.Run(data, ToGullies + "tap GullyKaRajaUIHandler.loadGully1\nshow");
		// The second visit goes straight to the ladder. Its 15th match shows the last saved
		// opponent, opponents[14].
		Assert.Contains("Gully1/Match15/Opponent: " + opponents[14], log);
	}

	[Fact]
	public void AClosedGullyPopupStaysClosedWhenATourneysOpens()
	{
		string data = Player(0);
		Play.Run(data, "wait 1");
		string tourney = Path.Combine(data, "GC_Tourneys_00.xml");
		// Tourney 0 is switched from Unlocked to OnGoing and gully 1 is marked won, so both
		// screens have a continue popup. The test answers No on the gully's popup, then opens the
		// tourney.
		File.WriteAllText(tourney, File.ReadAllText(tourney).Replace("<status>Unlocked</status>", "<status>OnGoing</status>"));
		Play.SetPref(data, "hasWonGully1", 1);
		string log = Play.Run(data, ToGullies + "tap GullyKaRajaUIHandler.loadGully1\nshow\ntap TournamentNewContinueHandler.noGullyModeTapped\ntap SelectModeUIHandler.loadMode2\ntap TournamentModeUIHandler.tourneyLoad 0\nshow");
		Assert.Contains("tournamentNewContinueParent/gully1NewContinue: Play this gully again?", Play.Shows(log)[0]);
		Assert.Contains("tournamentNewContinueParent/tourneyNewContinue", Play.Shows(log)[1]);
		Assert.DoesNotContain("gully1NewContinue", Play.Shows(log)[1]);
	}

	[Fact]
	public void Gully2StaysLockedUntilBat3IsOwned()
	{
		string data = Player(0);
		string log = Play.Run(data, ToGullies + "tap GullyKaRajaUIHandler.loadGully2\nshow");
		// Without bat 3, the unlock popup shows and the ladder does not. With Bat3Status set to 1,
		// the gully opens and its first opponent comes from the saved list.
		Assert.Contains("SHOW POPUPgully2unlock3", log);
		Assert.DoesNotContain("Gully2/Match1/Opponent", log);
		Play.SetPref(data, "Bat3Status", 1);
		log = Play.Run(data, ToGullies + "tap GullyKaRajaUIHandler.loadGully2\ntap GullyKaRajaUIHandler.teamType1Selected\nshow");
		Assert.Equal("unlocked", Play.Pref(data, "Gully 2 Lock Status"));
		Assert.Contains("Gully2/Match1/Opponent: " + Play.PrefArray(data, "Gully 2 Opponents")[0], log);
	}

	[Fact]
	public void AWonMatchPaysTwiceTheStakeAndOpensTheNextMatch()
	{
		string data = Player(30);
		// The target is 13 in 30 balls. Starting at 30 coins, an end balance of 50 fits a stake of
		// 20 taken and 40 paid back: 30 - 20 + 40 = 50.
		string log = Play.Run(data, NewGully1 + Bet + "show\n" + Hits(6) + "tap EndScreenUIScript.tourneyWinContinue\nwait 1\nshow");
		Assert.Contains("bettingPopup/targetText: TARGET: Score 13 in 30 balls", log);
		Assert.Contains("Stakes/Bet3/Amount: 50", log);
		Assert.Equal("50", Play.Pref(data, "coinBalance"));
		Assert.Equal(new[] { "won", "unlocked", "locked" }, Play.PrefArray(data, "Gully 1 Match Status").Take(3));
		Assert.Contains("Gully1/Match2/Opponent", log.Substring(log.LastIndexOf("Scene loaded: MenuScene")));
	}

	[Fact]
	public void ALostMatchTakesTheStakeAndTooFewCoinsHideTheStakes()
	{
		string data = Player(30);
		// Toggle 3's stake of 50 is more than the 30 coins held, so a toast refuses it and toggle
		// 2 is taken instead. The 250 s wait with no swipes loses the match. A balance of 5 means
		// toggle 2 staked 25, since 30 - 25 = 5.
		string stakes = Play.Run(data, NewGully1 + Bet + "tap BettingScreenScript.toggle3\nwait 0.5\ntap BettingScreenScript.toggle2\nwait 0.5\ntap GullyKaRajaScript.startTheGame\nwait 250\ntap EndScreenUIScript.tournamentLoseContinueButton\nwait 1");
		Assert.Contains("Toast: You do not have 50 coins!", stakes);
		Assert.Equal("5", Play.Pref(data, "coinBalance"));
		Assert.Equal(new[] { "unlocked", "locked" }, Play.PrefArray(data, "Gully 1 Match Status").Take(2));
		Play.SetPref(data, "coinBalance", 9);
		string log = Play.Run(data, ToGullies + "tap GullyKaRajaUIHandler.loadGully1\n" + Bet + "show");
		Assert.Contains("bettingPopup/targetText", log);
		// With 9 coins the betting popup still opens, but not even Bet1 is offered.
		Assert.DoesNotContain("Stakes/Bet1/Amount", log);
	}

	[Fact]
	public void TheFifteenthWinWinsTheGullyAndYesStartsItAgain()
	{
		string data = Player(30);
		// Both match numbers are set to 14 so the run starts at the gully's fifteenth match, its
		// final.
		Play.SetPref(data, "gully1MatchNumber", 14);
		Play.SetPref(data, "gully1OpponentMatchNumber", 14);
		string log = Play.Run(data, NewGully1 + Bet + Hits(10) + "tap EndScreenUIScript.tourneyWinContinue\nwait 1\ntap SelectModeUIHandler.loadMode3\ntap GullyKaRajaUIHandler.loadGully1\ntap TournamentNewContinueHandler.yesGullyModeTapped");
		Assert.Contains("achievement ACHIEVEMENT_ID_GULLY_MASTER unlocked", log);
		Assert.Contains("Scene loaded: MenuScene", log.Substring(log.IndexOf("> tap EndScreenUIScript.tourneyWinContinue")));
		// After the win, loading gully 1 again asks whether to start over, and Yes sets
		// hasWonGully1 back to 0.
		Assert.Contains("SHOW POPUPgully1newcontinue2", log);
		Assert.Equal("0", Play.Pref(data, "hasWonGully1"));
		// Won again with gullies 2 and 3 already won, the final's continue shows the all-gullies reward and starts all three over.
		Play.SetPref(data, "hasWonGully2", 1);
		Play.SetPref(data, "hasWonGully3", 1);
		Play.SetPref(data, "gully1MatchNumber", 14);
		Play.SetPref(data, "gully1OpponentMatchNumber", 14);
		log = Play.Run(data, NewGully1 + Bet + Hits(6) + "tap EndScreenUIScript.tourneyWinContinue\nwait 1");
		Assert.DoesNotContain("Scene loaded: MenuScene", log.Substring(log.IndexOf("> tap EndScreenUIScript.tourneyWinContinue")));
		// gully3MatchNumber checks that the match numbers are reset too, not only the won flags.
		Assert.All(new[] { "hasWonGully1", "hasWonGully2", "hasWonGully3", "gully3MatchNumber" }, key => Assert.Equal("0", Play.Pref(data, key)));
	}

	[Fact]
	public void AWinInGully2IsNotAFinalWhileGully1WaitsAtItsFinal()
	{
		string data = Player(30);
		Play.SetPref(data, "Bat3Status", 1);
		// This first run only opens gully 2 with team type 1, so its ladder and prefs exist before
		// the won flags are set.
		Play.Run(data, ToGullies + "tap GullyKaRajaUIHandler.loadGully2\ntap GullyKaRajaUIHandler.teamType1Selected");
		// Each gully was won once, and gully 1's final, played again, was lost.
		foreach (string won in new[] { "hasWonGully1", "hasWonGully2", "hasWonGully3" })
		{
			Play.SetPref(data, won, 1);
		}
		// Only gully 1's match number is set. Gully 2 starts at match 0, so the win must move
		// gully 2 to 1 and leave gully 1 waiting at 14.
		Play.SetPref(data, "gully1MatchNumber", 14);
		Play.Run(data, ToGullies + "tap GullyKaRajaUIHandler.loadGully2\n" + Bet + Hits(5) + "tap EndScreenUIScript.tourneyWinContinue\nwait 1");
		Assert.Equal("1", Play.Pref(data, "gully2MatchNumber"));
		Assert.Equal("14", Play.Pref(data, "gully1MatchNumber"));
	}
}
