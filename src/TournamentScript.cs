/*
 * Prepares and launches a tournament match. playGame resets the innings counters, sets the ball,
 * over and wicket limits from the team type, and takes the target from the current fixture of the
 * selected tournament. It then loads the next scene through the StartMenuGame coroutine. In
 * TournamentCup2 mode it shows a popup instead and leaves the start to tournament2Start.
 */
using UnityEngine.SocialPlatforms;
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class TournamentScript : MonoBehaviour
{
	protected string playerTeam;
	public GameObject loadingScreen;
	
	public void playGame()
	{
		// The method returns before changing any setting once grace plays are exhausted.
		if (GameConstants.HasExhaustedGracePlays()) return;
		TournamentInfo currentTourney = GameConstants.tournaMents[GameConstants.CurrentTourneyIndex];
		TournamentSettings.runsScoredWithCurrentBall = 0;
		TournamentSettings.totalRunsOnBoard = 0;
		// Balls equal overs times six: 5 × 6 = 30 for Type1 and 6 × 6 = 36 for Type2. Any other
		// team type keeps the previous limits.
		if (GameConstants.currentTeamType == TeamTypeEnum.Type1)
		{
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
		LoseScript.lostDueTo = String.Empty;
		TournamentSettings.opponentTarget = OpponentTargetManager.OPPONENT_TARGET;
		TournamentSettings.opponentTarget = currentTourney.stageFixtures[currentTourney.currentStage][currentTourney.currentMatch].target;
		currentTourney.lastStatus = TourneyStatus.OnGoing;
        if (GameConstants.currentMode != ModesEnum.TournamentCup2)
        {
            // The coroutine is started by name, so this string must keep matching the
            // StartMenuGame method name; a mismatch shows up only at run time.
            StartCoroutine("StartMenuGame");
        }
        else
        {
            Messenger.Broadcast<string, int>("showpopup", "tournament2popup", 0);
        }
	}

	static void GATourneyStart(TournamentInfo ct)
	{	
	}

    public void tournament2Start()
    {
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
        else {
            GATourneyStart(GameConstants.tournaMents[GameConstants.CurrentTourneyIndex]);
            async = Application.LoadLevelAsync("MatchPlayScene");    
        }
        
		loadingScreen.SetActive(true);
		yield return async;
		
	}
	
	public virtual void setPlayerTeam (int teamNo)
	{
		playerTeam = "Player Team";
	}
}
