// The host's MenuScene part for the records: the daily challenges screen, the career screen and the leaderboard.
using UnityEngine;
using UnityEngine.UI;

public static partial class SceneTable
{
	static partial void MenuRecords(SceneBuilder s, SelectModeUIHandler menu)
	{
		// The challenges button sits on the main menu; its screen opens over it, a row for each challenge, the tick as a text.
		DailyChallengesUIHandler challenges = s.Add<DailyChallengesUIHandler>("Menu/MainMenu/DailyChallenges");
		challenges.challengesScreen = s.Hidden("Menu/DailyChallengesScreen");
		challenges.challengeDescs = new Text[3];
		challenges.challengeRewards = new Text[3];
		challenges.challengeDoneMarks = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			string row = "Menu/DailyChallengesScreen/Challenge" + (i + 1);
			challenges.challengeDescs[i] = s.Obj(row + "/Desc").AddComponent<Text>();
			challenges.challengeRewards[i] = s.Obj(row + "/Reward").AddComponent<Text>();
			challenges.challengeDoneMarks[i] = s.Obj(row + "/Done");
			challenges.challengeDoneMarks[i].AddComponent<Text>().text = "Done";
		}
		s.Add<CareerStatsScript>("Menu/Career");
		// The leaderboard opens from the career screen; its rows are copies of a row prefab kept out of view.
		s.Add<LeaderboardHandler>();
		LeaderboardUIHandler leaderboard = s.Add<LeaderboardUIHandler>("Menu/Career/Leaderboard");
		leaderboard.leaderBoardScreen = s.Hidden("Menu/Career/Leaderboard/Screen");
		leaderboard.rowsContainer = s.Obj("Menu/Career/Leaderboard/Screen/Rows");
		s.Hidden("Prefabs");
		leaderboard.lbrowPrefab = s.Add<LeaderBoardRow>("Prefabs/LBRow").gameObject;
	}
}
