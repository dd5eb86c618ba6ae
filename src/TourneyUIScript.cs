/*
 * Fills the tournament screen for the entry of GameConstants.tournaMents chosen by
 * CurrentTourneyIndex. The screen has a fixtures list covering every stage, a points table grouped
 * by group name, the next match's teams and target, and a knocked-out check. OnEnable caches that
 * tournament and hooks startSetup to two messenger events, one directly and one through
 * tournamentStartHandler. startSetup then rebuilds both tables from scratch, shows the fixtures
 * tab, and broadcasts KNOCKED_OUT when the player's team is absent from the current stage. The
 * cached tournament is refreshed only on the next enable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class TourneyUIScript : MonoBehaviour
{
	private TournamentInfo currentTourney;

	public Text txtTourneyName;
	public Text nextMatchPlayerTeamText;
	public Text nextMatchOpponentTeamText;
	public Text targetScoreText;
	public GameObject fixturesContainer;
	public GameObject pointsContainer;
	public GameObject fixturesScrollBar;
	public GameObject pointsScrollBar;
	public GameObject fixtureRowPrefab;
	public GameObject pointsRowPrefab;
	public GameObject pointsGroupHeaderPrefab;
	public Sprite inactiveTab;
	public Sprite activeTab;
	public Image pointsTab;
	public Image fixturesTab;
	public GameObject fixturesTabContent;
	public GameObject pointsTabContent;

	void OnEnable()
	{
		// Read once per enable, so a later change of CurrentTourneyIndex goes unseen until the
		// component is disabled and enabled again.
		currentTourney = GameConstants.tournaMents[GameConstants.CurrentTourneyIndex];

		Messenger.AddListener<string>("SELECTED_TOURNEY_STATUS", tournamentStartHandler);
		Messenger.MarkAsPermanent("SELECTED_TOURNEY_STATUS");
		Messenger.AddListener("UPDATE_TOURNEY_UI", startSetup);
		Messenger.MarkAsPermanent("UPDATE_TOURNEY_UI");
		Messenger.MarkAsPermanent(MessengerTerms.HIRE_UMPIRE_USED);
	}

	void OnDisable()
	{
		// Matches the two AddListener calls in OnEnable, so a disabled screen does not rebuild
		// itself on these events.
		Messenger.RemoveListener<string>("SELECTED_TOURNEY_STATUS", tournamentStartHandler);
		Messenger.RemoveListener("UPDATE_TOURNEY_UI", startSetup);
	}

	void tournamentStartHandler(string status)
	{
		Debug.Log("TOURNAMENT UI");

		startSetup();

		// Both statuses rebuild the screen; only statuses other than "New" also run loadGame,
		// which copies the tournament's team type into GameConstants.
		if (status == "New")
		{
		}
		else
		{
			loadGame();
		}
	}

	private void startSetup()
	{
		// The steps run in this order each time. The fixtures table comes first, since building it
		// also scrolls to the next match. Then the fixtures tab is made active, followed by the
		// points table, the next match and the knockout check.
		txtTourneyName.text = currentTourney.name;

		UpdateFixturesTable();
		OnFixturesTabClicked();
		UpdatePointsTable();
		UpdateNextMatch();
		CheckKnockout();
	}

	private void CheckKnockout()
	{
		List<Fixture> currentStageFixtures = currentTourney.stageFixtures[currentTourney.currentStage];
		// The player's team is index 0, so an empty result means no current-stage fixture involves
		// it, which is treated as a knockout. This runs on every setup, so each rebuild in that
		// state logs and broadcasts again.
		IEnumerable<Fixture> playerFixtures = currentStageFixtures.Where(f => f.team1Index == 0 || f.team2Index == 0);
		if (playerFixtures.Count() == 0)
		{
			GAHelper.LogEvent(string.Format("TM-Knock Out-{0}-{1} Overs-Match{2}", currentTourney.name, TournamentSettings.totalOversAvailable, GameConstants.GetTourneyMatchNum(currentTourney)));
			Messenger.Broadcast(MessengerTerms.KNOCKED_OUT, currentTourney.name, currentTourney.stageNames[currentTourney.currentStage]);
		}
	}

	private void UpdateNextMatch()
	{
		// UpdateTarget runs before target is read so the label shows the refreshed value;
		// currentMatch must be a valid index into the current stage's list or this throws.
		currentTourney.stageFixtures[currentTourney.currentStage][currentTourney.currentMatch].UpdateTarget();

		targetScoreText.text = "Target : " + currentTourney.stageFixtures[currentTourney.currentStage][currentTourney.currentMatch].target;
		nextMatchPlayerTeamText.text = currentTourney.stageFixtures[currentTourney.currentStage][currentTourney.currentMatch].team1Name;
		nextMatchOpponentTeamText.text = currentTourney.stageFixtures[currentTourney.currentStage][currentTourney.currentMatch].team2Name;
	}

	private void UpdatePointsTable()
	{
		int childCount = pointsContainer.transform.childCount;
		// Children are removed from the last index down, and immediately, so the container is
		// empty before new rows are added in the same frame.
		for (int i = childCount - 1; i >= 0; i--)
		{
			GameObject.DestroyImmediate(pointsContainer.transform.GetChild(i).gameObject);
		}
		Debug.Log("POINTS ARE------------------");
		// The first header is named after the group that sorts first, the first sorted row's; an
		// empty tournament team list throws here.
		string currentGroup = currentTourney.teams.OrderBy(t => t.groupName).First().groupName;
		var firstHeader = GameObject.Instantiate(pointsGroupHeaderPrefab, pointsContainer.transform);
		if (!string.IsNullOrEmpty(currentGroup))
		{
			firstHeader.transform.Find("Team").GetComponent<Text>().text = "Group " + currentGroup;
		}
		else
		{
			firstHeader.transform.Find("Team").GetComponent<Text>().text = "Team";
		}
		txtTourneyName.text = currentTourney.name;

		// Teams sort by group, then by points with the highest first, and a new header appears
		// whenever the group changes. Example: teams in groups A, A, B give header A, two rows,
		// header B, one row.
		foreach (TeamDetails team in currentTourney.teams.OrderBy(t => t.groupName).ThenByDescending(t => t.TeamPoints))
		{
			if (team.groupName != currentGroup)
			{
				var groupHeader = GameObject.Instantiate(pointsGroupHeaderPrefab, pointsContainer.transform);
				groupHeader.transform.Find("Team").GetComponent<Text>().text = "Group " + team.groupName;
				currentGroup = team.groupName;
			}
			var row = GameObject.Instantiate(pointsRowPrefab, pointsContainer.transform);
			row.transform.Find("Team").GetComponent<Text>().text = team.TeamName;
			row.transform.Find("Played").GetComponent<Text>().text = team.TeamMatches.ToString();
			row.transform.Find("Won").GetComponent<Text>().text = team.teamMatchesWon.ToString();
			row.transform.Find("Lost").GetComponent<Text>().text = team.teamMatchesLost.ToString();
			row.transform.Find("Points").GetComponent<Text>().text = team.TeamPoints.ToString();
		}
	}

	private void UpdateFixturesTable()
	{
		int childCount = fixturesContainer.transform.childCount;
		for (int i = childCount - 1; i >= 0; i--)
		{
			GameObject.DestroyImmediate(fixturesContainer.transform.GetChild(i).gameObject);
		}
		Debug.Log("FIXTURES ARE------------------");

		// matchNum numbers rows from 1 across all stages, while matchNumOfStage restarts at 0 in
		// each stage to line up with currentMatch. Example: with 3 fixtures in stage 0,
		// currentStage 1 and currentMatch 0 mark row 4.
		int stageIndex = 0;
		int matchNum = 0;
		int matchNumOfStage = 0;
		GameObject nextMatchObject = null;
		foreach (List<Fixture> fixtures in currentTourney.stageFixtures)
		{
			Debug.Log("STAGE - " + currentTourney.stageNames[stageIndex]);
			matchNumOfStage = 0;

			foreach (Fixture f in fixtures)
			{
				matchNum++;

				var row = GameObject.Instantiate(fixtureRowPrefab, fixturesContainer.transform);
				row.transform.Find("num").GetComponent<Text>().text = matchNum.ToString();
				row.transform.Find("stage").GetComponent<Text>().text = currentTourney.stageNames[stageIndex] + string.Empty;
				row.transform.Find("TeamvsTeam").GetComponent<Text>().text = f.team1Name + " <color=#ff0>vs</color> " + f.team2Name;
				// A winnerIndex of -1 shows TBD; any other value indexes the tournament's teams
				// list.
				row.transform.Find("Winner").GetComponent<Text>().text = f.winnerIndex != -1 ? currentTourney.teams[f.winnerIndex].TeamName : "TBD";

				if (stageIndex == currentTourney.currentStage && matchNumOfStage == currentTourney.currentMatch)
				{
					nextMatchObject = row;
				}

				matchNumOfStage++;
			}
			stageIndex++;
		}
		// No scroll happens when the current stage and match point past the listed fixtures.
		if (nextMatchObject)
		{
			SnapTo(nextMatchObject.GetComponent<RectTransform>());
		}
	}

	public void SnapTo(RectTransform target)
	{
		// Forces a layout pass so the rows just instantiated have real positions before they are
		// measured.
		Canvas.ForceUpdateCanvases();

		// Sets the container's anchored position to the offset between its own position and the
		// target row's, both measured in the container's grandparent's local space, less 25 units
		// on y, so the view moves to the target row.
		fixturesContainer.GetComponent<RectTransform>().anchoredPosition =
				(Vector2)fixturesContainer.transform.parent.parent.transform.InverseTransformPoint(fixturesContainer.transform.position)
				- (Vector2)fixturesContainer.transform.parent.parent.transform.InverseTransformPoint(target.transform.position)
				- Vector2.up * 25f;
	}

	void loadGame()
	{
		// Only the team type is copied; nothing else is loaded here.
		GameConstants.currentTeamType = currentTourney.teamType;
	}

	public void OnFixturesTabClicked()
	{
		// The two tab handlers mirror each other: each shows its own content and scroll bar, hides
		// the other's, and swaps the active and inactive sprites.
		fixturesTabContent.SetActive(true);
		fixturesScrollBar.SetActive(true);
		pointsTabContent.SetActive(false);
		pointsScrollBar.SetActive(false);

		pointsTab.sprite = inactiveTab;
		fixturesTab.sprite = activeTab;
	}

	public void OnPointsTabClicked()
	{
		fixturesTabContent.SetActive(false);
		fixturesScrollBar.SetActive(false);
		pointsTabContent.SetActive(true);
		pointsScrollBar.SetActive(true);

		pointsTab.sprite = activeTab;
		fixturesTab.sprite = inactiveTab;
	}
}
