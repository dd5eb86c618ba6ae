/*
 * Shows the downloaded leaderboard. ShowLeaderboard clears the old rows, sorts the
 * LeaderboardHandler.leaderBoard entries by rank, spawns one row prefab per entry and scrolls the
 * container toward the player's row. Visibility also runs through the
 * LEADERBOARD_SCREEN_VISIBILITY message, which sets BackBtnHandler.currentScreen to the
 * leaderboard while shown and restores the earlier screen on hide.
 */
using SimpleJSON;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class LeaderboardUIHandler : MonoBehaviour
{
	public GameObject leaderBoardScreen;

	public GameObject rowsContainer;

	public GameObject lbrowPrefab;

	/// <summary>
	/// Container y position for the player's row. It persists between calls, so it keeps its
	/// earlier value (0 at first) when the player's id is not in the list.
	/// </summary>
	private float lbPos;

	private ScreensEnum oldCurrentScreen;

	private void OnEnable()
	{
		Messenger.AddListener("LEADERBOARD_SCREEN_VISIBILITY", new Callback<bool>(LeaderboardVisibilityChange));
		Messenger.MarkAsPermanent("LEADERBOARD_SCREEN_VISIBILITY");
	}

	private void OnDisable()
	{
		Messenger.RemoveListener("LEADERBOARD_SCREEN_VISIBILITY", new Callback<bool>(LeaderboardVisibilityChange));
	}

	private void LeaderboardVisibilityChange(bool show)
	{
		leaderBoardScreen.SetActive(show);
		if (show)
		{
			oldCurrentScreen = BackBtnHandler.currentScreen;
			BackBtnHandler.currentScreen = ScreensEnum.LeaderboardScreen;
		}
		else
		{
			BackBtnHandler.currentScreen = oldCurrentScreen;
		}
	}

	public void ShowLeaderboard()
	{
		if(Application.internetReachability == NetworkReachability.NotReachable)
        {
			// When offline, an alert is shown and the method returns before the screen opens or
			// any rows are touched.
			Prime31.EtceteraAndroid.showAlert("NO INTERNET CONNECTION!", "You need to be online to check the leaderboard.Please check your internet connection.", "OK");
			return;
        }
		LeaderboardVisibilityChange(true);
		GAHelper.LogEvent("Player Profile - Leaderboards", CareerStatsScript.totalRunsScored.ToString());
		int childCount = rowsContainer.transform.childCount;
		// Destroy takes effect at the end of the frame, so the child count is read once and the
		// old rows are removed by index, from the last one down.
		for (int i = childCount - 1; i >= 0; i--)
		{
			Object.Destroy(rowsContainer.transform.GetChild(i).gameObject);
		}
		if (LeaderboardHandler.leaderBoard != null)
		{
			// Entries are read by position: 0 rank, 1 id, 2 team name, 3 matches, 4 wins, 5
			// points. int.Parse throws FormatException on a non-numeric rank or count.
			IOrderedEnumerable<JSONNode> rankedEntries = from c in LeaderboardHandler.leaderBoard.Childs
			orderby int.Parse(c[0].Value)
			select c;
			foreach (JSONNode item in rankedEntries)
			{
				GameObject row = Object.Instantiate(lbrowPrefab, rowsContainer.transform);
				TeamDetails teamDetails = new TeamDetails();
				teamDetails.id = item[1].Value;
				teamDetails.TeamName = item[2].Value;
				teamDetails.rank = int.Parse(item[0].Value);
				teamDetails.TeamMatches = int.Parse(item[3].Value);
				teamDetails.teamMatchesWon = int.Parse(item[4].Value);
				teamDetails.TeamPoints = int.Parse(item[5].Value);
				if (teamDetails.id == GameConstants.MyPlayerID)
				{
					lbPos = GetYPos(teamDetails.rank);
				}
				row.SendMessage("SetData", teamDetails);
			}
			RectTransform containerRect = rowsContainer.GetComponent<RectTransform>();
			containerRect.anchoredPosition = new Vector2(containerRect.anchoredPosition.x, lbPos);
		}
	}

	/// <summary>
	/// Maps ranks 1 to 10 linearly from 114 to 245: rank 1 gives 114, rank 4 gives 114 + 131 × 3/9
	/// ≈ 157.7, and rank 10 gives 245. Any other rank gives 281.
	/// </summary>
	private float GetYPos(float rank)
	{
		float a = 114f;
		float b = 245f;
		float result = 0f;
		if (rank >= 1f && rank <= 10f)
		{
			result = Mathf.Lerp(a, b, (rank - 1f) / 9f);
		}
		else
		{
			result = 281f;
		}
		return result;
	}
}
