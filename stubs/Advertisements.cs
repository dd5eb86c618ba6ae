// Stand-in for the Unity Ads package: ready after Initialize; every video is watched to the end.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed,
		Skipped,
		Finished
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		static bool initialized;

		public static void Initialize(string gameId, bool testMode)
		{
			initialized = true;
			Debug.Log("Unity Ads: initialized");
		}

		public static bool IsReady()
		{
			return initialized;
		}

		public static bool IsReady(string placementId)
		{
			return initialized;
		}

		public static void Show()
		{
			Show(null, null);
		}

		/// Reports ShowResult.Finished to the callback within the call.
		public static void Show(string placementId, ShowOptions showOptions)
		{
			Debug.Log("Unity Ads: video " + placementId + " shown");
			showOptions?.resultCallback?.Invoke(ShowResult.Finished);
		}
	}
}
