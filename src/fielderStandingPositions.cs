/// <summary>
/// The eight fielding points; fielders stand on five of them.
/// </summary>
public enum fielderStandingPositions
{
	Pos01,
	Pos02,
	Pos03,
	Pos04,
	Pos05,
	Pos06,
	Pos07,
	Pos08
}
