/// <summary>
/// Where a struck ball goes; MatchPlay.GiveRuns scores each one (6, 4, 2, 1 or a dot for Defense),
/// and a catch scores nothing.
/// </summary>
public enum BallHitShots
{
	Defense,
	Sweep_ground,
	ReverseSweep_ground,
	CoverDrive_4_1,
	CoverDrive_4_2,
	CoverDrive_Ground,
	CoverDrive_Ground_Stop,
	Hook_4_1,
	Hook_4_2,
	Hook_ExtrasHit,
	Hook_Ground,
	Hook_Window,
	Hook_Pos05_OneBounceCatch,
	OnDrive_4_1,
	OnDrive_4_2,
	OnDrive_ExtrasHit,
	OnDrive_Ground,
	SquareCut_4_1,
	SquareCut_4_2,
	SquareCut_Ground,
	StraightDrive_4,
	StraightDrive_4_2,
	StraightDrive_4_3,
	StraightDrive_4_4,
	StraightDrive_6,
	StraightDrive_6_2,
	StraightDrive_6_3,
	StraightDrive_6_4,
	StraightDrive_Ground,
	StraightDrive_Ground02,
	StraightDrive_Scooter,
	StraightDrive_Scooter_BG02
}
