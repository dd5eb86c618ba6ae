/// <summary>
/// Type1: 5 overs, 30 balls, 5 wickets, all boys. Type2: 6 overs, 36 balls, 4 wickets, a girl in the last slot.
/// </summary>
public enum TeamTypeEnum
{
	Type1,
	Type2
}
