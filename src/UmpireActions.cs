/// <summary>
/// Umpire signals; the value is the umpire animator's "Action" (0 is standing still).
/// </summary>
public enum UmpireActions
{
	Four = 1,
	Six,
	Wide,
	NoBall,
	Out
}
