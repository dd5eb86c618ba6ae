using UnityEngine;

/// <summary>
/// The game's analytics calls, handed to Google Analytics.
/// </summary>
public class GAHelper
{
	public static void LogEvent (string category, string action = "", string label = "", long value = 0)
	{
		GoogleAnalyticsV3.instance.LogEvent (category, action, label, value);
	}

	public static void LogScreen (string screen)
	{
		GoogleAnalyticsV3.instance.LogScreen (screen);
	}

	public static void StartSession ()
	{
		GoogleAnalyticsV3.instance.StartSession ();
	}
}
