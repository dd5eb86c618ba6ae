/// <summary>
/// Fielder reactions; the value is the fielder animator's "Action" (0 is standing still).
/// </summary>
public enum FielderActions
{
	Rejoice = 1,
	OneBounceCatch
}
