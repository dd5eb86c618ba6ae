using UnityEngine;

public class OSHookBridge{

	static AndroidJavaObject playerActivityContext = null;
	private static AndroidJavaObject bridgeInstance = null;

	public OSHookBridge()
	{
	}

	public static string getEmails()
	{
		// Dropping the cached object makes every call fetch a fresh bridge instance.
		if (bridgeInstance != null)
		{
			bridgeInstance = null;
		}

		if (bridgeInstance == null)
		{
			using(AndroidJavaClass unityPlayerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				// The current activity is passed to the native getEmails as its context.
				playerActivityContext = unityPlayerClass.GetStatic<AndroidJavaObject>("currentActivity");
			}
			
			using(AndroidJavaClass bridgeClass = new AndroidJavaClass("com.ralnovan.utils.unity.getEmail.Bridge"))
			{
				if (bridgeClass != null)
				{
					bridgeInstance = bridgeClass.CallStatic<AndroidJavaObject>("instance");
					return bridgeInstance.Call<string>("getEmails", playerActivityContext);
				}
			}
		}

		return null;
	}

}
