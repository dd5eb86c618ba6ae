/// <summary>
/// Batsman strokes; the value is the batsman animator's "Action", and 0 (Stance) is the rest pose.
/// </summary>
public enum BatsmanShots
{
	Stance,
	Entry,
	StraightDrive,
	Defense,
	Hook
}
