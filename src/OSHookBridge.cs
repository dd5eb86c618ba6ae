using UnityEngine;

public class OSHookBridge{

	static AndroidJavaObject playerActivityContext = null;
	private static AndroidJavaObject testobj = null;

	public OSHookBridge()
	{
	}

	public static string getEmails()
	{
		// Dropping the cached object makes every call fetch a fresh bridge instance.
		if (testobj != null)
		{
			testobj = null;
		}

		if (testobj == null)
		{
			using(AndroidJavaClass jc1 = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				// The current activity is passed to the native getEmails as its context.
				playerActivityContext = jc1.GetStatic<AndroidJavaObject>("currentActivity");
			}
			
			using(AndroidJavaClass jc = new AndroidJavaClass("com.ralnovan.utils.unity.getEmail.Bridge"))
			{
				if (jc != null)
				{
					testobj = jc.CallStatic<AndroidJavaObject>("instance");
					return testobj.Call<string>("getEmails", playerActivityContext);
				}
			}
		}

		return null;
	}

}
