/*
 * Checks the menu's screens by running scripts from Play.ToMenu and reading the output of each
 * show command, indexed by Play.Shows in script order, along with the echoed commands in the log
 * and the saved prefs. A screen is recognised by a title path in the show output. Most asserts
 * pair a path that must appear with the previous screen's path, which must be gone. The promo and
 * version tests also vary the server address or the locale the run sees.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// Issue 7: the main menu: mode screens and the back key, profile names, sign-in and achievements, promo links,
/// the permission popup, the spin wheel and the way back after a match.
/// </summary>
public class MenuTests
{
	[Fact]
	public void EachModeOpensItsScreenAndShowSelectModeMenuReturns()
	{
		string[] shows = Play.Shows(Play.Run(MatchTests.NewPlayer(), Play.ToMenu + "show\ntap SelectModeUIHandler.loadMode1\nshow\ntap SelectModeUIHandler.showSelectModeMenu\n"
			+ "tap SelectModeUIHandler.loadMode2\nshow\ntap SelectModeUIHandler.showSelectModeMenu\ntap SelectModeUIHandler.loadMode3\nshow\ntap SelectModeUIHandler.showSelectModeMenu\nshow"));
		Assert.Contains("MainMenu/Title", shows[0]);
		Assert.Contains("Arcade/Modes/Title", shows[1]);
		Assert.DoesNotContain("MainMenu/Title", shows[1]);
		Assert.Contains("Modes/Tournaments/Title", shows[2]);
		Assert.DoesNotContain("Arcade/Modes/Title", shows[2]);
		Assert.Contains("Modes/Gullies/Title", shows[3]);
		Assert.DoesNotContain("Modes/Tournaments/Title", shows[3]);
		Assert.Contains("MainMenu/Title", shows[4]);
		Assert.DoesNotContain("Modes/Gullies/Title", shows[4]);
	}

	[Fact]
	public void TheBackKeyFollowsTheRoutes()
	{
		// Back on the menu just come from the intro reloads the menu; from the arcade rules (venue state) it opens the 5W/1W choice again;
		// from a tourney's screen, the tourney list; from a gully's ladder, the gully list.
		string log = Play.Run(MatchTests.NewPlayer(), Play.ToMenu + "key Escape\nwait 1\ntap SelectModeUIHandler.loadMode1\ntap ArcadeMenuBtnScript.LoadArcadeMode1\n"
			+ "tap ArcadeMenuBtnScript.selectVenue 2\nkey Escape\nwait 1\nshow\ntap SelectModeUIHandler.showSelectModeMenu\ntap SelectModeUIHandler.loadMode2\n"
			+ "tap TournamentModeUIHandler.tourneyLoad 0\ntap TournamentModeUIHandler.teamType1Selected\ntap TeamMatesCustomNamesScript.SkipAction\ntap TournamentUIScript.FixturesShown\n"
			+ "key Escape\nwait 1\nshow\ntap SelectModeUIHandler.showSelectModeMenu\ntap SelectModeUIHandler.loadMode3\ntap GullyKaRajaUIHandler.loadGully1\n"
			+ "tap GullyKaRajaUIHandler.teamType1Selected\nkey Escape\nwait 1\nshow");
		// Exactly two MenuScene loads are expected. The back key on the fresh menu adds one, and
		// the three later back keys must change screens inside the scene without loading it again.
		Assert.Equal(2, Regex.Matches(log, "Scene loaded: MenuScene").Count);
		string[] shows = Play.Shows(log);
		Assert.Contains("Arcade/Modes/Title", shows[0]);
		// From the venue step, neither the rules nor the venue list may stay shown.
		Assert.DoesNotContain("Rules", shows[0]);
		Assert.DoesNotContain("Venues", shows[0]);
		Assert.Contains("Modes/Tournaments/Title", shows[1]);
		Assert.Contains("Modes/Gullies/Title", shows[2]);
		// The gully list must show without gully 1's ladder.
		Assert.DoesNotContain("Gully1/Match1", shows[2]);
		// From a tourney's team names, once the menu has been reloaded, the team type choice again.
		string teamNames = Play.Shows(Play.Run(MatchTests.NewPlayer(), Play.ToMenu + "key Escape\nwait 1\ntap SelectModeUIHandler.loadMode2\ntap TournamentModeUIHandler.tourneyLoad 0\n"
			+ "tap TournamentModeUIHandler.teamType2Selected\nkey Escape\nshow"))[0];
		// Team type 2 leads to the team names screen. The back key must leave both that screen and
		// the tourney screen.
		Assert.DoesNotContain("Screens/TeamNames", teamNames);
		Assert.DoesNotContain("Screens/Tourney", teamNames);
	}

	[Fact]
	public void TheProfileSavesTheTeamAndAnEmptyNameAsPlayer()
	{
		string data = MatchTests.NewPlayer();
		// The team name is typed with text and the name field with none. The empty name is saved
		// as Player.
		string log = Play.Run(data, Play.ToMenu + "tap SelectModeUIHandler.loadMode3\ntap GullyKaRajaUIHandler.loadGully1\nshow\ntype PlayerUIScript.playerTeamText Lane Lions\n"
			+ "type PlayerUIScript.playerNameText\ntap PlayerUIScript.teamPlayerNameButton\ntap PlayerUIScript.teamNamePlayButton\nshow");
		// The first show is taken before typing and has the default team text. After the play
		// button the profile is gone.
		Assert.Contains("Profile/playerTeamText: Player Team", Play.Shows(log)[0]);
		Assert.DoesNotContain("Profile/", Play.Shows(log)[1]);
		Assert.Equal("Lane Lions", Play.Pref(data, "Standard Player Team"));
		Assert.Equal("Player", Play.Pref(data, "Standard Player Name"));
		// Once the names are saved, a second visit to gully 1 skips the profile.
		Assert.DoesNotContain("Profile/", Play.Shows(Play.Run(data, Play.ToMenu + "tap SelectModeUIHandler.loadMode3\ntap GullyKaRajaUIHandler.loadGully1\nshow"))[0]);
	}

	[Fact]
	public void SignInSignsInThenShowsTheAchievements()
	{
		string data = MatchTests.NewPlayer();
		string log = Play.Run(data, Play.ToMenu + "tap GooglePlayScript.SignOutHandler\ntap SelectModeUIHandler.signIn\ntap SelectModeUIHandler.signIn");
		string menu = log.Substring(log.IndexOf("> tap GooglePlayScript.SignOutHandler"));
		// The [^>]* gaps cannot cross an echoed command, which starts with >, so each step must
		// fall within a single command's output. The achievements line must directly follow a
		// signIn echo.
		Assert.Matches("SIGN IN[^>]*Play Games: signed in[^>]*authenticationSucceededEvent[^>]*> tap SelectModeUIHandler.signIn\nPlay Games: achievements shown", menu);
		// The e-mail goes with the first sign-in only (at boot here), not with later ones nor on the next start.
		Assert.Single(Regex.Matches(log, "sending e-mail"));
		Assert.DoesNotContain("sending e-mail", Play.Run(data, Play.ToMenu));
	}

	[Fact]
	public void PromoLinksOpenOnlineAndTakeTheNoNetworkPathOffline()
	{
		// Each run waits a second, shows the menu, then taps promoClick1 and alsoPlayLinks with 1.
		const string clicks = "wait 1\nshow\ntap DynamicAlsoPlay.promoClick1\ntap SelectModeUIHandler.alsoPlayLinks 1";
		using (Server server = Server.Start())
		{
			string online = Play.Run(MatchTests.NewPlayer(), Play.ToMenu + clicks, server.Address);
			Assert.Contains("Games/Title: Also Play", Play.Shows(online)[0]);
			Assert.DoesNotContain("AlsoPlay/Loading", Play.Shows(online)[0]);
			// The opened URLs carry the server's own address under /promo/.
			Assert.Contains("OpenURL: " + server.Address + "/promo/one", online);
			Assert.Contains("OpenURL: " + server.Address + "/promo/four", online);
		}
		// A request that fails while online shows the default promos, as offline.
		string failed = Play.Shows(Play.Run(MatchTests.NewPlayer(), Play.ToMenu + clicks, "http://127.0.0.1:9"))[0];
		Assert.Contains("Games/Title: Also Play", failed);
		Assert.DoesNotContain("AlsoPlay/Loading", failed);
		string offline = Play.Run(MatchTests.NewPlayer(), Play.ToMenu + clicks);
		Assert.Contains("Games/Title: Also Play", Play.Shows(offline)[0]);
		// Offline, the same taps give the toast and the alert and open no URL.
		Assert.Contains("Toast: No Internet Connection", offline);
		Assert.Contains("Alert: Not Connected / Network not available!", offline);
		Assert.DoesNotContain("OpenURL", offline);
	}

	[Fact]
	public void ThePermissionPopupShowsOnceAndAsksThePhone()
	{
		string data = MatchTests.NewPlayer();
		string log = Play.Run(data, Play.ToMenu + "show\ntap PermissionScript.GAPermissionContinue\ntap PermissionScript.AskPermission\nwait 1\nshow");
		// The popup shows on the first menu. Continue and AskPermission request the two Android
		// permissions and close it, and a later ShowPermissionPopup does not bring it back.
		Assert.Contains("Allow location and microphone", Play.Shows(log)[0]);
		Assert.Contains("Permissions requested: android.permission.ACCESS_COARSE_LOCATION, android.permission.RECORD_AUDIO", log);
		Assert.DoesNotContain("Allow location and microphone", Play.Shows(log)[1]);
		Assert.DoesNotContain("Allow location and microphone", Play.Run(data, Play.ToMenu + "tap PermissionScript.ShowPermissionPopup\nshow"));
	}

	[Fact]
	public void ANewerVersionIsOfferedWhateverTheDecimalSeparator()
	{
		string data = MatchTests.NewPlayer();
		Play.SetPref(data, "GC_LatestVersion", 1.9f, "floats");
		// The German locale uses a comma as the decimal separator, and the alert must show anyway.
		// The finally block clears the variable even when the assert fails, so later runs in this
		// process do not see it.
		System.Environment.SetEnvironmentVariable("LC_ALL", "de_DE.UTF-8");
		try
		{
			Assert.Contains("Alert: Update available!", Play.Run(data, Play.ToMenu));
		}
		finally
		{
			System.Environment.SetEnvironmentVariable("LC_ALL", null);
		}
	}

	[Fact]
	public void TheSpinWheelShowsTheSpinsLeftAndSkipReturns()
	{
		string data = MatchTests.NewPlayer();
		Play.SetPref(data, "First Time Play", 1);
		// The wheel must show the 3 spins set here and hide the main menu; skip brings the menu
		// back.
		Play.SetPref(data, "SpinCount", 3);
		string[] shows = Play.Shows(Play.Run(data, Play.ToMenu + "tap SelectModeUIHandler.spinWheel\nshow\ntap SelectModeUIHandler.spinWheelSkip\nshow"));
		Assert.Contains("SpinWheel/Spins: 3", shows[0]);
		Assert.DoesNotContain("MainMenu/Title", shows[0]);
		Assert.Contains("MainMenu/Title", shows[1]);
		Assert.DoesNotContain("SpinWheel", shows[1]);
	}

	[Fact]
	public void HomeFromAMatchReopensItsMode()
	{
		// Going home from the arcade match must load MenuScene on the arcade modes screen rather
		// than the main menu, with no Select Arcade / Tapped line in the log.
		string log = Play.Run(MatchTests.NewPlayer(), MatchTests.ToArcadeMatch + "wait 3\ntap PauseScreenScript.homePressed\nwait 1\nshow");
		string back = log.Substring(log.IndexOf("> tap PauseScreenScript.homePressed"));
		Assert.Contains("Scene loaded: MenuScene", back);
		Assert.Contains("Arcade/Modes/Title", Play.Shows(back)[0]);
		Assert.DoesNotContain("MainMenu/Title", Play.Shows(back)[0]);
		Assert.DoesNotContain("Select Arcade / Tapped", back);
		// A gully match goes back to its ladder through MenuDispatcherScript.
		log = Play.Run(MatchTests.NewPlayer(), Play.ToMenu + "tap SelectModeUIHandler.loadMode3\ntap GullyKaRajaUIHandler.loadGully1\ntap GullyKaRajaUIHandler.teamType1Selected\n"
			+ "tap GullyKaRajaScript.playGame\ntap GullyKaRajaScript.startTheGame\nwait 3\ntap PauseScreenScript.homePressed\nwait 1\nshow");
		// The gully match is left the same way and must reopen gully 1's ladder.
		Assert.Contains("Gully1/Match1/Opponent", Play.Shows(log)[0]);
		Assert.DoesNotContain("MainMenu/Title", Play.Shows(log)[0]);
	}
}
