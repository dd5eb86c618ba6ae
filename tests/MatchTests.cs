using Xunit;

/// <summary>
/// Issue 5: a match's deliveries, shots, wickets and overs, played with the player's swipes.
/// </summary>
public class MatchTests
{
	/// <summary>
	/// From the menu to the first ball of a 5-wicket arcade match, with the tutorial already seen.
	/// </summary>
	public const string ToArcadeMatch = Play.ToMenu + "tap SelectModeUIHandler.loadMode1\ntap ArcadeMenuBtnScript.LoadArcadeMode1\ntap ArcadeMenuBtnScript.selectVenue 1\ntap ArcadeMenuBtnScript.startMatch\n";

	public static string NewPlayer()
	{
		string data = Play.NewDataFolder();
		Play.SetPref(data, "isTutorialAtFirstGameplay", 0);
		return data;
	}

	[Fact]
	public void WellTimedSwipesScoreAndATapDefends()
	{
		// The first ball of this seeded run, bowled at Easy, is a wide; the swipes meet the next three.
		string log = Play.Run(NewPlayer(), ToArcadeMatch + "wait 7.75\nswipe up\nwait 5.5\nswipe left\nwait 5.5\nswipe tap\nwait 3\nshow");
		Assert.Contains("Umpire signals Wide", log);
		Assert.Contains("Umpire signals Four", log);
		Assert.Contains("Shot ball flies: Hook", log);
		Assert.Contains("Shot ball flies: Defense", log);
		Assert.Contains("runsScoredText: 7/0", log);
	}

	[Fact]
	public void BallsLeftAloneAreBowledOrPassAndTheOverChanges()
	{
		string log = Play.Run(NewPlayer(), ToArcadeMatch + "wait 60\nshow");
		Assert.Contains("Overs: 1", log);
		Assert.Matches("Balls Remaining: (1[0-9]|2[0-4]) ", log);
		Assert.Contains("Umpire signals NoBall", log);
		Assert.DoesNotContain("Shot ball flies", log);
	}

	[Fact]
	public void ALateSwipePlaysTheBallSquare()
	{
		string log = Play.Run(NewPlayer(), ToArcadeMatch + "wait 8.1\nswipe up\nwait 3");
		Assert.Contains("Shot: StraightDrive, ball timing 4, bat timing 1: SquareCut", log);
	}

	[Fact]
	public void AnEarlyHookIsCaughtByTheFielderStandingThere()
	{
		string log = Play.Run(NewPlayer(), ToArcadeMatch + "wait 7.35\nswipe left\nwait 6\nshow");
		Assert.Contains("Fielder Pos05: OneBounceCatch", log);
		Assert.Contains("Wickets Remaining: 4", log);
	}

	[Fact]
	public void AStraightDriveIntoAMovingTargetPaysCoinsNotRuns()
	{
		string data = NewPlayer();
		string log = Play.Run(data, ToArcadeMatch + "wait 58\ntap PauseScreenScript.ScoreBoardContinueOption true\nwait 13.2\nswipe up\nwait 5\nshow\nkey Escape\nshow");
		Assert.Contains("Shot ball flies: StraightDrive_Scooter", log);
		Assert.Contains("NPC Hit count: 1", log);
		Assert.Contains("runsScoredText: 4/1", log);
		Assert.Equal("10", Play.Pref(data, "coinBalance"));
		// Once the over's scoreboard is continued, a pause in the next over opens the pause menu, not the scoreboard.
		Assert.DoesNotContain("Pause/Scoreboard", Play.Shows(log)[1]);
	}
}
