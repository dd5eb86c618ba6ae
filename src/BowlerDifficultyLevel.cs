/// <summary>
/// How hard the bowler bowls, from the run rates.
/// </summary>
public enum BowlerDifficultyLevel
{
	Easy,
	MidEasy,
	Medium,
	Hard
}
