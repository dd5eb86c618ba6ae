/// <summary>
/// Keeps match numbers as shared static ints: the opponent's target, runs from the current ball,
/// runs on the board, and the balls, overs and wickets available. Each property just reads or
/// writes its own backing field with no checks, and every field starts at zero.
/// </summary>
public class TournamentSettings
{
	static int _runs, totalRuns, totalBalls, totalOvers, totalWickets;
	static int _opponentTarget;

	public static int opponentTarget
	{
		get
		{
			return _opponentTarget;
		}
		set
		{
			_opponentTarget = value;
		}
	}

	public static int runsScoredWithCurrentBall
	{
		get
		{
			return _runs;
		}
		set
		{
			_runs = value;
		}
	}

	public static int totalRunsOnBoard
	{
		get
		{
			return totalRuns;
		}
		set
		{
			totalRuns = value;
		}
	}

	public static int totalBallsAvailable
	{
		get
		{
			return totalBalls;
		}
		set
		{
			totalBalls = value;
		}
	}

	public static int totalOversAvailable
	{
		get
		{
			return totalOvers;
		}
		set
		{
			totalOvers = value;
		}
	}

	public static int totalWicketsAvailable
	{
		get
		{
			return totalWickets;
		}
		set
		{
			totalWickets = value;
		}
	}
}
