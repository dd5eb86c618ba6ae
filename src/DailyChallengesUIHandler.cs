using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;

/// <summary>
/// Today's three daily challenges and the day's counters, kept in PlayerPrefs, and the screen that lists them.
/// </summary>
public class DailyChallengesUIHandler : MonoBehaviour
{
	/// <summary>
	/// One challenge as the feed gives it; the field names match the feed's JSON keys.
	/// </summary>
	[Serializable]
	public class DailyChallenge
	{
		public string difficulty;
		public string type;
		public int count;
		public string desc;
		public int reward;
		public bool isComplete;
	}

	public static List<DailyChallenge> todaysChallenges = new List<DailyChallenge> ();

	public GameObject challengesScreen;

	public Text[] challengeDescs;

	public Text[] challengeRewards;

	public GameObject[] challengeDoneMarks;

	private ScreensEnum oldCurrentScreen;

	void OnEnable ()
	{
		Messenger.AddListener<bool> (MessengerTerms.DAILY_CHALLENGES_SCREEN_VISIBILITY, ChallengesVisibilityChange);
		Messenger.MarkAsPermanent (MessengerTerms.DAILY_CHALLENGES_SCREEN_VISIBILITY);
	}

	void OnDisable ()
	{
		Messenger.RemoveListener<bool> (MessengerTerms.DAILY_CHALLENGES_SCREEN_VISIBILITY, ChallengesVisibilityChange);
	}

	/// <summary>
	/// The menu's challenges button: today's challenges with their rewards and done marks.
	/// </summary>
	public void ShowChallenges ()
	{
		for (int i = 0; i < todaysChallenges.Count; i++) {
			challengeDescs [i].text = todaysChallenges [i].desc;
			challengeRewards [i].text = todaysChallenges [i].reward.ToString ();
			challengeDoneMarks [i].SetActive (todaysChallenges [i].isComplete);
		}
		ChallengesVisibilityChange (true);
	}

	/// <summary>
	/// Hiding restores the screen the challenges were opened from, for the back key.
	/// </summary>
	private void ChallengesVisibilityChange (bool show)
	{
		challengesScreen.SetActive (show);
		if (show) {
			oldCurrentScreen = BackBtnHandler.currentScreen;
			BackBtnHandler.currentScreen = ScreensEnum.DailyChalengesScreen;
		} else {
			BackBtnHandler.currentScreen = oldCurrentScreen;
		}
	}

	public static int RUNS_SCORED {
		get {
			return PlayerPrefs.GetInt ("DAILY_CHALLENGES_RUNS_SCORED");
		}
		set {
			PlayerPrefs.SetInt ("DAILY_CHALLENGES_RUNS_SCORED", value);
		}
	}

	public static int NPC_HIT_COUNT {
		get {
			return PlayerPrefs.GetInt ("DAILY_CHALLENGES_NPC_HIT_COUNT");
		}
		set {
			PlayerPrefs.SetInt ("DAILY_CHALLENGES_NPC_HIT_COUNT", value);
		}
	}

	/// <summary>
	/// Each challenge, with its done mark, is kept as JSON under its own key.
	/// </summary>
	public static void SaveToPrefs ()
	{
		PlayerPrefs.SetInt ("TODAYS_CHALLENGES_COUNT", todaysChallenges.Count);
		for (int i = 0; i < todaysChallenges.Count; i++) {
			PlayerPrefs.SetString ("TODAYS_CHALLENGE_" + i, JsonUtility.ToJson (todaysChallenges [i]));
		}
		PlayerPrefs.Save ();
	}

	public static void LoadFromPrefs ()
	{
		todaysChallenges = new List<DailyChallenge> ();
		int count = PlayerPrefs.GetInt ("TODAYS_CHALLENGES_COUNT");
		for (int i = 0; i < count; i++) {
			todaysChallenges.Add (JsonUtility.FromJson<DailyChallenge> (PlayerPrefs.GetString ("TODAYS_CHALLENGE_" + i)));
		}
	}
}
