/// <summary>
/// Small helpers for the menus.
/// </summary>
public class UtilsScript
{
	public static string currentTournamentName ()
	{
		return GameConstants.tournaMents [GameConstants.CurrentTourneyIndex].name;
	}
}
