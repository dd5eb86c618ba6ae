// Stand-in for the Google Analytics plug-in: sessions, screens and events are logged.
using UnityEngine;

public class GoogleAnalyticsV3
{
	public static readonly GoogleAnalyticsV3 instance = new GoogleAnalyticsV3();

	public void StartSession()
	{
		Debug.Log("GA session started");
	}

	public void LogScreen(string title)
	{
		Debug.Log("GA screen: " + title);
	}

	public void LogEvent(string eventCategory, string eventAction, string eventLabel, long value)
	{
		Debug.Log("GA event: " + eventCategory + " / " + eventAction + " / " + eventLabel + " / " + value);
	}
}
