using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// Issue 13: the tutorial's phases, before the first match and from the menu.
/// </summary>
public class TutorialTests
{
	static string[] PhasesShown(string log)
	{
		return Regex.Matches(log, @"TutorialObject/(Phase0\d)").Select(m => m.Groups[1].Value).ToArray();
	}

	[Fact]
	public void TheFirstMatchTeachesEachShotThenStarts()
	{
		// In each phase a wrong swipe goes first, then the right one, once the hand shows; phase 2 ends only by Skip.
		string data = Play.NewDataFolder();
		string log = Play.Run(data, MatchTests.ToArcadeMatch
			+ "wait 3\nswipe left\nswipe up\nwait 2\nshow\nwait 2\nshow\ntap Tutorial_ButtonManager.SkipPhase02\n"
			+ "wait 3\nswipe up\nswipe tap\nwait 7\nswipe tap\nswipe left\nwait 9\nswipe left\nswipe up\nwait 5\nshow\n"
			+ "tap Tutorial_ButtonManager.FinishPhase07\nwait 3");
		Assert.Contains("Scene loaded: Tutorial", log);
		Assert.Contains("TutorialObject/Runs: 4 Runs", log);
		Assert.Equal(new[] { "Phase02", "Phase07" }, PhasesShown(log));
		Assert.Equal(new[] { "StraightDrive_4", "Defense", "Hook_Pos05_OneBounceCatch", "StraightDrive_Scooter" },
			Regex.Matches(log, @"Shot ball flies: (\w+)").Select(m => m.Groups[1].Value));
		Assert.Contains("Umpire signals Out", log);
		Assert.Contains("Moving target hit: moving01", log);
		Assert.DoesNotContain("Bad Shot", log);
		Assert.Contains("Scene loaded: MatchPlayScene", log.Substring(log.IndexOf("FinishPhase07")));
		Assert.Contains("StartBowling called", log);
		Assert.Equal("0", Play.Pref(data, "isTutorialAtFirstGameplay"));
	}

	[Fact]
	public void FromTheMenuEachSkipLeadsOnAndTheFinishReturnsToTheMenu()
	{
		string log = Play.Run(MatchTests.NewPlayer(), Play.ToMenu + "tap SelectModeUIHandler.showTutorial\nwait 1\nshow\n"
			+ string.Concat(Enumerable.Range(1, 5).Select(n => "tap Tutorial_ButtonManager.SkipPhase0" + n + "\nshow\n"))
			+ "tap Tutorial_ButtonManager.FinishPhase07\nwait 1\nshow");
		// Phase 6 is left out; the finish takes the tutorial and the menu's loading screen away, and no match loads.
		Assert.Equal(new[] { "Phase01", "Phase02", "Phase03", "Phase04", "Phase05", "Phase07" }, PhasesShown(log));
		string[] shows = log.Split("> show");
		Assert.Contains("Menu/LoadingScreen/Title", shows[1]);
		Assert.DoesNotContain("LoadingScreen", shows.Last());
		Assert.Contains("Menu/MainMenu/Title", shows.Last());
		Assert.DoesNotContain("Scene loaded: MatchPlayScene", log);
	}

	[Fact]
	public void ASkipRightAfterAHitLeavesTheNextShotPlayable()
	{
		string log = Play.Run(MatchTests.NewPlayer(), Play.ToMenu + "tap SelectModeUIHandler.showTutorial\nwait 3\nswipe up\nwait 1\n"
			+ "tap Tutorial_ButtonManager.SkipPhase01\ntap Tutorial_ButtonManager.SkipPhase02\nwait 3\nswipe tap\nwait 1");
		Assert.Contains("Shot ball flies: Defense", log);
	}
}
