/// <summary>
/// Where the next match was started from ("LevelSelect", or "Pause" for a rematch), for analytics.
/// </summary>
public class EndScreenRematchScript
{
	public static string START_SOURCE = "LevelSelect";
}
