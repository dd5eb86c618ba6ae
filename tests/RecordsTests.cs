/*
 * Checks daily challenges, career records and the leaderboard by setting a player's prefs, running
 * scripts through Play.Run and reading the log, the show outputs and the prefs afterwards. The
 * challenge tests set today's progress or an old refresh time first. The leaderboard test posts
 * results to a Server with HttpClient before the game fetches them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Xunit;

/// <summary>
/// Issue 12: daily challenges, career stats, achievements and the leaderboard.
/// </summary>
public class RecordsTests
{
	[Fact]
	public void TodaysChallengesAreKeptForTheDayCompletedInAMatchAndListed()
	{
		string data = MatchTests.NewPlayer();
		// This first run reaches the menu before the progress prefs are set, and the match's log
		// then reports the refresh as 0 days ago.
		Play.Run(data, Play.ToMenu);
		Play.SetPref(data, "DAILY_CHALLENGES_RUNS_SCORED", 46);
		Play.SetPref(data, "FoursHit", 24);
		Play.SetPref(data, "SixesHit", 14);
		// A six from the career screen's button, a four off the first ball (46 + 4 = the easy 50 runs), then the
		// scoreboard's continue at each over until the innings ends.
		string toMatch = MatchTests.ToArcadeMatch.Replace("tap SelectModeUIHandler.loadMode1", "tap SelectModeUIHandler.showProfileScreen\ntap SelectModeUIHandler.increaseSixes\ntap SelectModeUIHandler.loadMode1");
		// The script repeats a 5 s wait and the scoreboard's continue fifty times.
		string overs = string.Concat(Enumerable.Repeat("wait 5\ntap PauseScreenScript.ScoreBoardContinueOption true\n", 50));
		string match = Play.Run(data, toMatch + "wait 2.3\nswipe up\nwait 1\nshow\n" + overs);
		Assert.Contains("Today's challenges were refreshed 0 days ago", match);
		Assert.Contains("GA event: Todays Challenges ArcadeMode-5W-Pathan Wadi / Score 50 runs today / 50", match);
		// The banner, a second after the four.
		Assert.Contains(": Score 50 runs today", match.Split("> show")[1]);
		// The reward and 2 coins for each of the innings' 15 runs (the four and 11 extras).
		Assert.Equal("80", Play.Pref(data, "coinBalance"));
		string end = match.Substring(match.IndexOf("Scene loaded: EndScene"));
		// The first ball's four takes fours from 24 to 25, and the career button takes sixes from
		// 14 to 15. Both achievements are looked for only from the end scene on.
		Assert.Contains("achievement ACHIEVEMENT_ID_GOOD_FOUR unlocked", end);
		Assert.Contains("achievement ACHIEVEMENT_ID_SAFE_SIX unlocked", end);

		// The first show must list the three challenges, with only the first one done. The second
		// show, after the back key, must not show the list.
		string[] shows = Play.Shows(Play.Run(data, Play.ToMenu + "tap DailyChallengesUIHandler.ShowChallenges\nshow\nkey Escape\nshow"));
		Assert.Contains("Challenge1/Desc: Score 50 runs today", shows[0]);
		Assert.Contains("Challenge1/Reward: 50", shows[0]);
		Assert.Contains("Challenge1/Done: Done", shows[0]);
		Assert.Contains("Challenge3/Desc: Hit 3 sixes in a row", shows[0]);
		Assert.DoesNotContain("Challenge2/Done", shows[0]);
		Assert.DoesNotContain("DailyChallengesScreen", shows[1]);
	}

	[Fact]
	public void ChallengesDrawnTwoDaysAgoAreDrawnAgainWithTheirProgressZeroed()
	{
		string data = MatchTests.NewPlayer();
		Play.SetPref(data, "DAILY_CHALLENGES_RUNS_SCORED", 30);
		string path = Path.Combine(data, "prefs.json");
		JsonNode prefs = JsonNode.Parse(File.ReadAllText(path));
		// Ticks count 100-nanosecond units, so UtcNow minus two days, stored as a tick string,
		// stands for a refresh two days old.
		prefs["strings"]["DAILY_CHALLENGES_REFRESHED_ON"] = DateTime.UtcNow.AddDays(-2).Ticks.ToString();
		File.WriteAllText(path, prefs.ToJsonString());
		Assert.Contains("Today's challenges were refreshed 2 days ago", Play.Run(data, "wait 1"));
		Assert.Equal("0", Play.Pref(data, "DAILY_CHALLENGES_RUNS_SCORED"));
		// The new refresh time must lie within the last hour, TimeSpan.TicksPerHour, which is
		// 36,000,000,000 ticks.
		Assert.True(DateTime.UtcNow.Ticks - long.Parse(Play.Pref(data, "DAILY_CHALLENGES_REFRESHED_ON")) < TimeSpan.TicksPerHour);
	}

	[Fact]
	public async Task TheLeaderboardListsTheSubmittedScoresOnlineAndAlertsOffline()
	{
		string data = MatchTests.NewPlayer();
		string open = Play.ToMenu + "tap SelectModeUIHandler.showProfileScreen\ntap LeaderboardUIHandler.ShowLeaderboard\nwait 0.1\nshow\nkey Escape\nshow";
		using (Server server = Server.Start())
		using (HttpClient http = new HttpClient())
		{
			// Two tournament wins of the signed-in player, as EndScreenUIScript posts them, among others' results.
			foreach (string[] post in new[] { new[] { "p1", "Tigers", "2" }, new[] { "p1", "Tigers", "2" }, new[] { "p1", "Tigers", "2" },
				new[] { "local-player", "Gully Kings", "2" }, new[] { "local-player", "Gully Kings", "2" }, new[] { "p2", "Lions", "0" } })
			{
				(await http.PostAsync(server.Address + "/submit", new FormUrlEncodedContent(new Dictionary<string, string> { ["contestMode"] = "submit",
					["googleId"] = post[0], ["googleName"] = post[1], ["score"] = post[2], ["osv"] = "android" }))).EnsureSuccessStatusCode();
			}
			// Splitting on "> show" puts the text after the first show at index 1, and the text
			// after the second show, past the back key, at index 2.
			string[] shows = Play.Run(data, open, server.Address).Split("> show");
			// Keeps each LBRow line's text after its last slash, such as "rank: 1", one row field
			// per line.
			string rows = string.Join("\n", shows[1].Split('\n').Where(l => l.Contains("LBRow")).Select(l => l.Substring(l.LastIndexOf('/') + 1)));
			// Three Tigers posts of 2 give played 3, won 3 and points 6. Two local-player posts
			// give 2, 2 and 4, marked (You). The single Lions post of 0 is played but not won.
			// Rows come in order of points.
			Assert.Equal("rank: 1\nteam: Tigers\nplayed: 3\nwon: 3\npoints: 6\nrank: 2\nteam: Gully Kings (You)\nplayed: 2\nwon: 2\npoints: 4\n"
				+ "rank: 3\nteam: Lions\nplayed: 1\nwon: 0\npoints: 0", rows);
			Assert.DoesNotContain("LBRow", shows[2]);
		}
		// With no address, the same taps give the no-connection alert and no rows.
		string offline = Play.Run(data, open);
		Assert.Contains("Alert: NO INTERNET CONNECTION!", offline);
		Assert.DoesNotContain("LBRow", offline);
	}
}
