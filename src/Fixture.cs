using UnityEngine;

/// <summary>
/// One match of a tournament stage; team indices point into TournamentInfo.teams, and an indirect
/// fixture gets its teams from the standings by group and rank when its stage starts.
/// </summary>
public class Fixture
{
	public int team1Index;
	public int team2Index;
	public string team1Name;
	public string team2Name;
	public bool isIndirect;
	public int team1Rank;
	public int team2Rank;
	public string team1Group;
	public string team2Group;
	public int minTarget;
	public int maxTarget;
	public int target;
	public int winRewardCoins;
	public int loseRewardCoins;
	public int winnerIndex = -1;	// -1 until the match is played

	/// <summary>
	/// Draws a new target between minTarget and maxTarget, both included.
	/// </summary>
	public void UpdateTarget ()
	{
		target = Random.Range (minTarget, maxTarget + 1);
	}
}
