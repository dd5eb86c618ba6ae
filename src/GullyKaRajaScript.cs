/*
 * Starts a match. playGame only asks for the betting popup. startTheGame resets the run counters,
 * sets the ball, over and wicket limits from the team type, copies the opponent target and then
 * loads the play scene in a coroutine.
 */
using UnityEngine;
using System.Collections;

public class GullyKaRajaScript : MonoBehaviour
{
    public GameObject loadingScreen;
    protected string playerTeam;

    public void playGame()
    {
        Messenger.Broadcast(MessengerTerms.SHOW_POPUP, "betting", 0);
    }

	public void startTheGame()
	{
		// Returns before any settings are touched once the grace plays are used up.
		if (GameConstants.HasExhaustedGracePlays())
		{
			return;
		}

		TournamentSettings.runsScoredWithCurrentBall = 0;
		TournamentSettings.totalRunsOnBoard = 0;
		
		if(GameConstants.currentTeamType == TeamTypeEnum.Type1)
		{
			// Both limit sets keep six balls per over (30 = 5 x 6 and 36 = 6 x 6); any other team
			// type keeps the previous limits.
			TournamentSettings.totalBallsAvailable = 30;
			TournamentSettings.totalOversAvailable = 5;
			TournamentSettings.totalWicketsAvailable = 5;
		}
		else if(GameConstants.currentTeamType == TeamTypeEnum.Type2)
		{
			TournamentSettings.totalBallsAvailable = 36;
			TournamentSettings.totalOversAvailable = 6;
			TournamentSettings.totalWicketsAvailable = 4;
		}
		TournamentSettings.opponentTarget = OpponentTargetManager.OPPONENT_TARGET;
        Debug.Log("BETTED AMOUNT BEFORE" + BettingScreenScript.bettedAmount);
		
		// The coroutine is started by name, so renaming StartMenuGame would break this call.
		StartCoroutine("StartMenuGame");
	}
    IEnumerator StartMenuGame()
    {
        AsyncOperation async;

        if (GameConstants.isTutorialAtFirstGameplay)
        {
            GAHelper.LogEvent("Tutorial 1", "User sees tutorial for 1st gameplay");
           async = Application.LoadLevelAsync("Tutorial");
        }
        else
        {
            async = Application.LoadLevelAsync("MatchPlayScene");
        }

        loadingScreen.SetActive(true);
        yield return async;
    }

    public virtual void setPlayerTeam(int teamNo)
    {
        playerTeam = "Player Team";
    }	
}
