/*
 * Runs the game on a fresh data folder through Play.Run and checks the log, the saved prefs and
 * the tourney files the boot leaves behind. Runs with no address take the bundled values, runs
 * with a Server's address take the server's values, and an address where the test starts no server
 * must fall back to the bundled values.
 */
using System.IO;
using Xunit;

/// <summary>
/// Issue 6: the game boots through Init to Intro, with the bundled values offline or the server's online.
/// </summary>
public class BootTests
{
	[Fact]
	public void OfflineBootReachesIntroWithTheBundledValues()
	{
		string data = Play.NewDataFolder();
		string log = Play.Run(data, "wait 2\nshow");
		Assert.Contains("Scene loaded: Intro", log);
		Assert.Contains("Scene: Intro", log);
		Assert.NotNull(Play.Pref(data, "bat2Coins"));
		Assert.Equal(50, Play.PrefArray(data, "Downloaded Teams").Length);
		// The {0:00} format pads to two digits, so the loop expects the files GC_Tourneys_00.xml
		// to GC_Tourneys_14.xml.
		for (int i = 0; i < 15; i++)
		{
			Assert.True(File.Exists(Path.Combine(data, string.Format("GC_Tourneys_{0:00}.xml", i))));
		}
		Assert.Equal("2", Play.Pref(data, "Bat1Status"));
	}

	[Fact]
	public void OnlineBootTakesTheServersValues()
	{
		string data = Play.NewDataFolder();
		// The feed edit turns a price of 500 into 7, so bat2Coins reads 7 only if the game took
		// its values from this server.
		using (Server server = Server.Start(feeds => Server.Replace(feeds, "gc_dynamic_store_values.json", "\"price\":500", "\"price\":7", 1)))
		{
			string log = Play.Run(data, "wait 3", server.Address);
			Assert.Contains("Scene loaded: Intro", log);
			Assert.Equal("7", Play.Pref(data, "bat2Coins"));
		}
	}

	[Fact]
	public void AFailedInitRequestFallsBackToTheBundledValues()
	{
		string data = Play.NewDataFolder();
		string log = Play.Run(data, "wait 2", "http://127.0.0.1:9");
		Assert.Contains("Scene loaded: Intro", log);
		Assert.NotNull(Play.Pref(data, "bat2Coins"));
		Assert.Equal("500", Play.Pref(data, "hireUmpireAmount"));
	}

	[Fact]
	public void ASecondStartKeepsTheSavedTournamentsAndSkipsTheFirstRunGrants()
	{
		string data = Play.NewDataFolder();
		Play.Run(data, "wait 2");
		string saved = Path.Combine(data, "GC_Tourneys_00.xml");
		// Moves tourney 0 on to match 2 and sets bat 1 to 1 in place of the first run's 2. The
		// second start passes only if it overwrites neither.
		File.WriteAllText(saved, File.ReadAllText(saved).Replace("<currentMatch>0</currentMatch>", "<currentMatch>2</currentMatch>"));
		Play.SetPref(data, "Bat1Status", 1);
		Play.Run(data, "wait 2");
		Assert.Contains("<currentMatch>2</currentMatch>", File.ReadAllText(saved));
		Assert.Equal("1", Play.Pref(data, "Bat1Status"));
	}

	[Fact]
	public void TheBackKeyTogglesTheExitPopupAndPlayOpensTheMenu()
	{
		string log = Play.Run(Play.NewDataFolder(), "wait 2\nkey Escape\nshow\nkey Escape\nshow\nkey Escape\ntap IntroScript.ExitNo\ntap IntroScript.playBtnFunction\nwait 1");
		// The log is read from the first back key on. If that key is missing, IndexOf gives -1 and
		// Substring throws, which fails the test.
		string intro = log.Substring(log.IndexOf("> key Escape"));
		Assert.Contains("ExitPopup: Exit the game?", Play.Shows(log)[0]);
		Assert.DoesNotContain("ExitPopup", Play.Shows(log)[1]);
		// (?s) lets .* run across lines. The exit banner must be shown on the first back key and
		// hidden on ExitNo.
		Assert.Matches("(?s)^> key Escape\nMoPub: banner \\S+EXIT_ID shown.*> tap IntroScript.ExitNo\nMoPub: banner \\S+EXIT_ID hidden", intro);
		Assert.Contains("Scene loaded: MenuScene", intro);
	}

	[Fact]
	public void ExitYesQuitsTheGame()
	{
		string log = Play.Run(Play.NewDataFolder(), "wait 2\nkey Escape\ntap IntroScript.ExitYes\nshow");
		Assert.Contains("Application.Quit", log);
		Assert.DoesNotContain("Scene: Intro", log);
	}
}
