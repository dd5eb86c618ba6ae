/// <summary>
/// Store balls; the value is the currentBallID pref.
/// </summary>
public enum BallVariations
{
	OverUsedTennisBall,
	TwoPatternBall,
	SoftRubberBall,
	HardRubberBall,
	BestQualityCricketBall
}
