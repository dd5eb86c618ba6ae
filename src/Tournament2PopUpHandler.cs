/*
 * Fills a match popup's three labels when it is shown: the saved player team name, the opponent
 * team for the current match number, and a run target.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Tournament2PopUpHandler : MonoBehaviour {
	
public Text  playerTeamPopText;
public Text opponentTeamPopText;
public Text targetPopText;

private void OnEnable()
{
		playerTeamPopText.text = PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_TEAM);
		opponentTeamPopText.text = PlayerPrefsX.GetStringArray(PlayerPrefTerms.TOURNAMENT2_TEAMS)[MatchConstants.tournament2MatchNumber];
		
		// Type1 teams get 30 balls; any other team type gets 36.
		if(GameConstants.currentTeamType == TeamTypeEnum.Type1)
		{
			targetPopText.text = "Target - Score "+OpponentTargetManager.OPPONENT_TARGET + " runs in 30 balls";
		}
		else
		{
			targetPopText.text = "Target - Score "+OpponentTargetManager.OPPONENT_TARGET + " runs in 36 balls";
		}
}
}
