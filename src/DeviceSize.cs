using UnityEngine;

/// <summary>
/// Tells phones from tablets by the screen's diagonal.
/// </summary>
public class DeviceSize
{
	/// <summary>
	/// A screen under 7 inches across is a phone; an unknown dpi counts as a phone.
	/// </summary>
	public static bool isPhone ()
	{
		if (Screen.dpi <= 0) {
			return true;
		}
		float inches = Mathf.Sqrt (Screen.width * Screen.width + Screen.height * Screen.height) / Screen.dpi;
		return inches < 7f;
	}
}
