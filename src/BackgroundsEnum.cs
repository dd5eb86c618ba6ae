/// <summary>
/// The three grounds a match can be played on.
/// </summary>
public enum BackgroundsEnum
{
	Background01,
	Background02,
	Background03
}
