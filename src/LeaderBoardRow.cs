/*
 * Fills one leaderboard row's five text fields from a TeamDetails. LeaderboardUIHandler calls
 * SetData by SendMessage, which can reach this private method. The player's own row gets " (You)"
 * appended and yellow text.
 */
using UnityEngine;
using UnityEngine.UI;

public class LeaderBoardRow : MonoBehaviour
{
	public Text rank;

	public Text team;

	public Text played;

	public Text won;

	public Text points;

	private void SetData(TeamDetails t)
	{
		rank.text = t.rank.ToString();
		team.text = t.TeamName;
		played.text = t.TeamMatches.ToString();
		won.text = t.teamMatchesWon.ToString();
		points.text = t.TeamPoints.ToString();
		if (t.id == GameConstants.MyPlayerID)
		{
			team.text += " (You)";
			points.color = (played.color = (won.color = (team.color = (rank.color = Color.yellow))));
		}
	}
}
