// Stand-in for the Prime31 Etcetera plug-in on Android: toasts, alerts, progress dialogs, notifications and permissions are logged; the host answers alerts.
using System;
using UnityEngine;

namespace Prime31
{
	public class AndroidNotificationConfiguration
	{
		public long secondsFromNow;
		public string title;

		public AndroidNotificationConfiguration(long secondsFromNow, string title, string subtitle, string tickerText)
		{
			this.secondsFromNow = secondsFromNow;
			this.title = title;
		}
	}

	public static class EtceteraAndroidManager
	{
		public static Action<string> alertButtonClickedEvent;
		public static Action alertCancelledEvent;

		/// Host-facing: the player presses the alert button with this label.
		public static void ClickAlertButton(string button)
		{
			alertButtonClickedEvent?.Invoke(button);
		}
	}

	public static class EtceteraAndroid
	{
		static int lastNotificationId;

		public static void showToast(string text, bool useShortDuration)
		{
			Debug.Log("Toast: " + text);
		}

		/// <summary>
		/// This only logs: no dialog opens, unlike the plug-in, and no button event follows unless
		/// the host calls ClickAlertButton.
		/// </summary>
		public static void showAlert(string title, string message, string positiveButton)
		{
			Debug.Log("Alert: " + title + " / " + message + " / " + positiveButton);
		}

		public static void showAlert(string title, string message, string positiveButton, string negativeButton)
		{
			Debug.Log("Alert: " + title + " / " + message + " / " + positiveButton + ", " + negativeButton);
		}

		public static void hideProgressDialog()
		{
			Debug.Log("Progress dialog hidden");
		}

		/// <summary>
		/// extraData, both icons and requestCode are dropped here, and subtitle and tickerText go
		/// no further than the constructor.
		/// </summary>
		public static int scheduleNotification(long secondsFromNow, string title, string subtitle, string tickerText, string extraData, string smallIcon, string largeIcon, int requestCode)
		{
			return scheduleNotification(new AndroidNotificationConfiguration(secondsFromNow, title, subtitle, tickerText));
		}

		/// Returns the notification's id, one more than the last.
		public static int scheduleNotification(AndroidNotificationConfiguration config)
		{
			lastNotificationId++;
			Debug.Log("Notification " + lastNotificationId + " in " + config.secondsFromNow + " s: " + config.title);
			return lastNotificationId;
		}

		public static void cancelNotification(int notificationId)
		{
			Debug.Log("Notification " + notificationId + " cancelled");
		}

		public static void cancelAllNotifications()
		{
			Debug.Log("All notifications cancelled");
		}

		/// No permission is granted on this device.
		public static bool checkSelfPermission(string permission)
		{
			return false;
		}

		public static bool shouldShowRequestPermissionRationale(string permission)
		{
			return false;
		}

		public static void requestPermissions(string[] permissions, int requestCode)
		{
			Debug.Log("Permissions requested: " + string.Join(", ", permissions));
		}
	}
}
