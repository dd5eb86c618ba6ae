// Stand-in for the Prime31 Google Play Games plug-in: one local player signs in at once; submitted scores are kept in memory.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Prime31
{
	public enum GPGLeaderboardTimeScope
	{
		AllTime
	}

	public class GPGScore
	{
		public long value;
	}

	public class GPGPlayerInfo
	{
		public string name;
	}

	/// The plug-in's events; PlayGameServices raises them within the call that asks.
	public static class GPGManager
	{
		public static Action<string> authenticationSucceededEvent;
		public static Action<string> authenticationFailedEvent;
		public static Action<GPGScore> loadCurrentPlayerLeaderboardScoreSucceededEvent;
		public static Action<string, string> loadCurrentPlayerLeaderboardScoreFailedEvent;
		public static Action<List<GPGScore>> loadScoresSucceededEvent;
		public static Action<string, string> loadScoresFailedEvent;
	}

	public static class PlayGameServices
	{
		const string playerId = "local-player";
		static bool signedIn;
		static readonly Dictionary<string, long> best = new Dictionary<string, long>();

		/// <summary>
		/// Sign-in always succeeds and raises its event before returning, whereas the plug-in signs
		/// in asynchronously and can fail.
		/// </summary>
		public static void authenticate()
		{
			signedIn = true;
			Debug.Log("Play Games: signed in as Player");
			GPGManager.authenticationSucceededEvent?.Invoke(playerId);
		}

		public static bool isSignedIn()
		{
			return signedIn;
		}

		public static void signOut()
		{
			signedIn = false;
			Debug.Log("Play Games: signed out");
		}

		public static GPGPlayerInfo getLocalPlayerInfo()
		{
			return new GPGPlayerInfo { name = "Player" };
		}

		/// Keeps the best score of each leaderboard.
		public static void submitScore(string leaderboardId, long score, string scoreTag)
		{
			Debug.Log("Play Games: score " + score + " to " + leaderboardId);
			if (!best.TryGetValue(leaderboardId, out long kept) || score > kept)
			{
				best[leaderboardId] = score;
			}
		}

		public static void loadCurrentPlayerLeaderboardScore(string leaderboardId, GPGLeaderboardTimeScope timeScope, bool forceReload)
		{
			GPGScore score = Kept(leaderboardId);
			if (score == null)
			{
				GPGManager.loadCurrentPlayerLeaderboardScoreFailedEvent?.Invoke(leaderboardId, "no score");
			}
			else
			{
				GPGManager.loadCurrentPlayerLeaderboardScoreSucceededEvent?.Invoke(score);
			}
		}

		/// <summary>
		/// Only the local player's kept score is given back, and the scope, social and window
		/// arguments are ignored, unlike the plug-in's leaderboard pages.
		/// </summary>
		public static void loadScoresForLeaderboard(string leaderboardId, GPGLeaderboardTimeScope timeScope, bool isSocial, bool personalWindow)
		{
			GPGScore score = Kept(leaderboardId);
			if (score == null)
			{
				GPGManager.loadScoresFailedEvent?.Invoke(leaderboardId, "no scores");
			}
			else
			{
				GPGManager.loadScoresSucceededEvent?.Invoke(new List<GPGScore> { score });
			}
		}

		public static void unlockAchievement(string achievementId, bool showsCompletionNotification)
		{
			Debug.Log("Play Games: achievement " + achievementId + " unlocked");
		}

		public static void showAchievements()
		{
			Debug.Log("Play Games: achievements shown");
		}

		static GPGScore Kept(string leaderboardId)
		{
			return best.TryGetValue(leaderboardId, out long value) ? new GPGScore { value = value } : null;
		}
	}
}
