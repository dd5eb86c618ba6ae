using System.IO;
using System.Linq;
using Xunit;

/// <summary>
/// Issue 9: tournaments, from the list through unlock, team type and names, fixtures, matches and stages to the cup or the knockout.
/// </summary>
public class TournamentTests
{
	const string ToList = Play.ToMenu + "tap SelectModeUIHandler.loadMode2\n";

	/// <summary>
	/// Plays the next fixture and wins it in its first over with well-timed swipes.
	/// </summary>
	static string Win(int swipes)
	{
		return "tap TournamentScript.playGame\nwait 2.25\nswipe up\n" + string.Concat(Enumerable.Repeat("wait 5.5\nswipe up\n", swipes - 1)) + "wait 3\nshow\n";
	}

	/// <summary>
	/// Plays the next fixture, after the given start, without a shot and going on past each over's scoreboard, until it is lost,
	/// and leaves the lose screen by the given button.
	/// </summary>
	static string Lose(string start = "", string button = "tournamentLoseContinueButton")
	{
		return "tap TournamentScript.playGame\n" + start + string.Concat(Enumerable.Repeat("wait 30\ntap PauseScreenScript.ScoreBoardContinueOption true\n", 9)) + "show\ntap EndScreenUIScript." + button + "\nwait 1\n";
	}

	static string Continue(int index)
	{
		return "wait 1\ntap TournamentModeUIHandler.tourneyLoad " + index + "\nshow\ntap TournamentNewContinueHandler.continueTapped\nwait 0.5\n";
	}

	static string Saved(string data, int index)
	{
		return File.ReadAllText(Path.Combine(data, "GC_Tourneys_" + index.ToString("00") + ".xml"));
	}

	[Fact]
	public void UnlockingSpendsTheCostOrToastsWhenCoinsAreShort()
	{
		string data = MatchTests.NewPlayer();
		Play.SetPref(data, "coinBalance", 150);
		string log = Play.Run(data, ToList + "tap TournamentModeUIHandler.tourneyLoad 1\nwait 0.5\nshow\ntap ModesUnlockScript.unlockTourney\ntap TournamentModeUIHandler.tourneyLoad 2\ntap ModesUnlockScript.unlockTourney\n");
		Assert.Contains("tourneyUnlockPopup/txtUnlockCost: 100 coins", log);
		Assert.Equal("50", Play.Pref(data, "coinBalance"));
		Assert.Contains("<status>Unlocked</status>", Saved(data, 1));
		Assert.Contains("Toast: Not Enough Coins", log);
		Assert.Contains("<status>Locked</status>", Saved(data, 2));
	}

	[Fact]
	public void ATourneyContinuedAfterARestartKeepsItsTeamTypeAndIsWonFixtureByFixture()
	{
		string data = MatchTests.NewPlayer();
		string first = Play.Run(data, ToList + "tap TournamentModeUIHandler.tourneyLoad 0\ntap TournamentModeUIHandler.teamType2Selected\nwait 0.5\nshow\n" + Win(4) + "tap EndScreenUIScript.tourneyWinContinue\nwait 1\n");
		Assert.Contains("Tourney/targetScoreText: Target : 12", first);
		Assert.Contains("TM-Start Match-ICU Cup-6 Overs-Match1", first);
		Assert.Equal("20", Play.Pref(data, "coinBalance"));
		// After a restart the same tourney goes on with the team type chosen for it.
		string log = Play.Run(data, ToList + Continue(0) + Win(6) + "tap EndScreenUIScript.tourneyWinContinue\n" + Continue(0) + Win(8) + "tap EndScreenUIScript.tournamentModeFinalWinFunction\nwait 1\ntap TournamentModeUIHandler.tourneyLoad 0\ntap TournamentModeUIHandler.teamType1Selected\nwait 0.5\nshow\n");
		Assert.Contains("ICU Cup is in progress. Do you wish to continue?", log);
		Assert.Contains("TM-Start Match-ICU Cup-6 Overs-Match2", log);
		Assert.Contains("TM-Start Match-ICU Cup-6 Overs-Match3", log);
		Assert.Contains("tournamentModeFinalWinScreen/CupText: You've won the", log);
		Assert.Equal("90", Play.Pref(data, "coinBalance"));
		// The cup is saved as won; started anew, its fixtures are unplayed again.
		Assert.Contains("<lastStatus>Won</lastStatus>", Saved(data, 0));
		Assert.Equal(3, log.Substring(log.LastIndexOf("teamType1Selected")).Split("Winner: TBD").Length - 1);
	}

	[Fact]
	public void LosingTheGroupStageKnocksThePlayerOutAndTheLossIsSaved()
	{
		string data = MatchTests.NewPlayer();
		Play.SetPref(data, "coinBalance", 400);
		string log = Play.Run(data, ToList + "tap TournamentModeUIHandler.tourneyLoad 3\ntap ModesUnlockScript.unlockTourney\ntap TournamentModeUIHandler.teamType1Selected\n" + Lose("wait 48.5\ntap PauseScreenScript.ScoreBoardContinueOption true\nwait 26.15\nswipe up\nwait 28.5\nshow\ntap PauseScreenScript.ScoreBoardContinueOption true\n", "tourneyLoseLS") + Continue(3) + "show\n" + Lose() + "tap KnockoutScript.homeButtonHandler\nwait 1\n");
		// The fourth batsman's six, hit after the second wicket, counts in full on the scoreboard at the over's end.
		Assert.Contains("Pause/Scoreboard/scoreboardPlayerRuns3: 6", log);
		Assert.Contains("WinUI/tournamentMatchLoseText: LOST BY 4 RUNS", log);
		// Left by the lose screen's other button, the tourney still goes on to the next fixture; its continue popup closes.
		Assert.Contains("TM-Start Match-1 No. Khiladi Cup-5 Overs-Match3", log);
		Assert.Contains("Popups/tournamentNewContinueParent/tourneyNewContinue/", log);
		Assert.DoesNotContain("tourneyNewContinue", Play.Shows(log.Substring(log.IndexOf("> tap TournamentNewContinueHandler.continueTapped")))[0]);
		Assert.Contains("Dhaba Dragons <color=#ff0>vs</color> Flyover Falcons\n  Menu/Tournaments/Screens/Tourney/Fixtures/View/Rows/FixtureRow(Clone)/Winner: Dhaba Dragons", log);
		Assert.Contains("TM-Knock Out-1 No. Khiladi Cup", log);
		Assert.Equal("50", Play.Pref(data, "coinBalance"));
		Assert.Contains("<status>Lost</status>", Saved(data, 3));
	}

	[Fact]
	public void CpuFixturesOpeningTheNextStageArePlayedBeforeThePlayersOwn()
	{
		string data = MatchTests.NewPlayer();
		Play.SetPref(data, "coinBalance", 1500);
		// The first group fixture is won in the first over and a bit of the second.
		string win = Win(6).Replace("wait 3\nshow\n", "wait 5.35\nswipe up\nwait 6\ntap PauseScreenScript.ScoreBoardContinueOption true\nwait 2.3\nswipe up\nwait 6\n");
		string log = Play.Run(data, ToList + "tap TournamentModeUIHandler.tourneyLoad 7\ntap ModesUnlockScript.unlockTourney\ntap TournamentModeUIHandler.teamType1Selected\n" + win + "tap EndScreenUIScript.tourneyWinContinue\n" + Continue(7) + Lose() + "show\ntap TournamentScript.playGame\nwait 1\n");
		// Second in group A, the player meets B1 in the second semi final; the first one is played out.
		Assert.Contains("Flyover Falcons <color=#ff0>vs</color> Gate Guardians\n  Menu/Tournaments/Screens/Tourney/Fixtures/View/Rows/FixtureRow(Clone)/Winner: Flyover Falcons", log);
		Assert.Contains("Tourney/nextMatchPlayerTeamText: Footpath Foxes", log);
		Assert.Contains("TM-Start Match-Mr. India Cup-5 Overs-Match8", log);
	}

	[Fact]
	public void TeammatesRenamedForEitherTeamTypeGoToTheirOwnLists()
	{
		string data = MatchTests.NewPlayer();
		Play.Run(data, ToList + "tap TournamentModeUIHandler.tourneyLoad 0\ntap TournamentModeUIHandler.teamType2Selected\ntype TeamMatesCustomNamesScript.friendNamesInput[2] Riya\ntap TeamMatesCustomNamesScript.EditChange 3\n");
		Assert.Equal("Riya", Play.PrefArray(data, "Player Names Girls")[0]);
		// Started anew as a 5-over side, the fourth friend is a boy; the manage team screen's girl in the fifth slot keeps her own name.
		Play.SetPref(data, "girlID", 4);
		Play.Run(data, ToList + "tap TournamentModeUIHandler.tourneyLoad 0\ntap TournamentNewContinueHandler.newGameTapped\ntap TournamentModeUIHandler.teamType1Selected\ntype TeamMatesCustomNamesScript.friendNamesInput[2] Dev\ntap TeamMatesCustomNamesScript.EditChange 3\ntap TeamMatesCustomNamesScript.SkipAction\ntap ManageTeamScript.EditPlayerName 4\ntype PlayerSelectionScript.playerNameInputFields[4] Meera\ntap ManageTeamScript.FinishEditPlayerName 4\n");
		Assert.Equal(new[] { "Arjun", "Kabir", "Rohan", "Dev", "Sameer" }, Play.PrefArray(data, "Player Names Boys"));
		Assert.Equal("MEERA", Play.PrefArray(data, "Player Names Girls")[0]);
		// A cup continued brings back the team saved for it, not the one last chosen elsewhere.
		Play.SetPref(data, "tournament1CurrentStatus", 1);
		Play.SetPref(data, "Tour1Names", "[\"\",\"Kabir\",\"Rohan\",\"Riya\",\"Sameer\"]", "strings");
		Play.Run(data, ToList + "tap TournamentModeUIHandler.tournament1Load\ntap TournamentNewContinueHandler.continueTapped\n");
		Assert.Equal("Riya", Play.PrefArray(data, "Selected Team Player")[3]);
	}
}
