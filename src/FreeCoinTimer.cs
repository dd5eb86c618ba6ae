using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// Shows the time left on the 4-hour free-coin cooldown while FreeTimer is true.
/// </summary>
public class FreeCoinTimer : MonoBehaviour {

	public Text hour;
	public Text minute;
	public Text second;
	int mins;
	int secs;
	int hr;
	public static bool bTimer;
	void Start () {
		Debug.Log ("Minutes Stored: " + PlayerPrefs.GetInt ("CurrentMinute"));
	}
	
	void Update () {
		if (PlayerPrefsX.GetBool ("FreeTimer") == true) {
			// Claimed at minute 50, at minute 10 of the next hour 20 minutes have passed: 59 - 20 = 39.
			mins = 59 - ((System.DateTime.Now.Minute - PlayerPrefs.GetInt ("CurrentMinute") + 60) %60);
			if (mins >= 60)
				mins = 0;
			// At second 0 this gives 60, which is shown as 00.
			secs = 60 - System.DateTime.Now.Second;
			if (secs == 60)
				secs = 0;
			// Starts from 3 because the hour, minute and second fields add up to the fourth hour; whole
			// hours passed since the claim, across midnight too, come off it, and a negative result shows 00.
			hr = 3 - ((System.DateTime.Now.Hour * 60 + System.DateTime.Now.Minute - PlayerPrefs.GetInt ("CurrentHour") * 60 - PlayerPrefs.GetInt ("CurrentMinute") + 1440) % 1440) / 60;
			if (hr <= 0)
				hr = 0;
			hour.text = string.Format("{0:00}", hr) + ":";
			minute.text = string.Format("{0:00}", mins) + ":";
			second.text = string.Format("{0:00}", secs);
		}
	}
}
