/// <summary>
/// Whether an umpire is hired for the next match of each gully, under the same keys
/// MatchManagerScript clears after a match ("isUmpireHiredFor" + "Gully1"...).
/// </summary>
public class ContactUmpireConstants
{
	public static bool isUmpireHiredForGully1 {
		get { return PlayerPrefsX.GetBool ("isUmpireHiredForGully1", false); }
		set { PlayerPrefsX.SetBool ("isUmpireHiredForGully1", value); }
	}

	public static bool isUmpireHiredForGully2 {
		get { return PlayerPrefsX.GetBool ("isUmpireHiredForGully2", false); }
		set { PlayerPrefsX.SetBool ("isUmpireHiredForGully2", value); }
	}

	public static bool isUmpireHiredForGully3 {
		get { return PlayerPrefsX.GetBool ("isUmpireHiredForGully3", false); }
		set { PlayerPrefsX.SetBool ("isUmpireHiredForGully3", value); }
	}
}
