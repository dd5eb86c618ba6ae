/*
 * Simulates the other opponents' matches in tournament 3 and adds their results to a points table
 * kept in player preferences. round1Tournament1Results picks three fixtures from
 * tournament3MatchNumber and calls declareTournament3Round1Winner for each one. That method loads
 * the points array, picks a random winner, adds 3 and saves the array back. Each call reloads and
 * resaves the whole array, so the three results of a round add up.
 */
using UnityEngine;

public class Tour3OpponentResultsScript : MonoBehaviour {

	public void round1Tournament1Results(){
		Debug.Log ("Match Played" + GameConstants.matchesPlayed);
		// Cases 0 to 6 form a full round robin of opponents 0 to 6: each of the 21 pairs plays
		// once, and in case k opponent k sits out, so case 0 leaves out 0 and case 3 leaves out 3.
		// Cases 7 to 13 repeat the cycle, and any other value simulates nothing.
		switch(MatchConstants.tournament3MatchNumber){

		case 0:
			declareTournament3Round1Winner (1,2);
			declareTournament3Round1Winner (3,4);
			declareTournament3Round1Winner (5,6);	
			break;
		case 1:
			declareTournament3Round1Winner (0,2);
			declareTournament3Round1Winner (3,5);
			declareTournament3Round1Winner (4,6);	
			break;
		case 2:
			declareTournament3Round1Winner (0,1);
			declareTournament3Round1Winner (3,6);
			declareTournament3Round1Winner (4,5);	
			break;
		case 3:
			declareTournament3Round1Winner (0,5);
			declareTournament3Round1Winner (1,6);
			declareTournament3Round1Winner (4,2);	
			break;

		case 4:
			declareTournament3Round1Winner (0,6);
			declareTournament3Round1Winner (1,3);
			declareTournament3Round1Winner (2,5);	
			break;
		case 5:
			declareTournament3Round1Winner (0,3);
			declareTournament3Round1Winner (1,4);
			declareTournament3Round1Winner (2,6);	
			break;
		case 6:
			declareTournament3Round1Winner (0,4);
			declareTournament3Round1Winner (1,5);
			declareTournament3Round1Winner (2,3);	
			break;

		case 7:
			declareTournament3Round1Winner (1,2);
			declareTournament3Round1Winner (3,4);
			declareTournament3Round1Winner (5,6);
			break;
		case 8:
			declareTournament3Round1Winner (0,2);
			declareTournament3Round1Winner (3,5);
			declareTournament3Round1Winner (4,6);	
			break;
		case 9:
			declareTournament3Round1Winner (0,1);
			declareTournament3Round1Winner (3,6);
			declareTournament3Round1Winner (4,5);	
			break;
		case 10:
			declareTournament3Round1Winner (0,5);
			declareTournament3Round1Winner (1,6);
			declareTournament3Round1Winner (4,2);	
			break;

		case 11:
			declareTournament3Round1Winner (0,6);
			declareTournament3Round1Winner (1,3);
			declareTournament3Round1Winner (2,5);	
			break;
		case 12:
			declareTournament3Round1Winner (0,3);
			declareTournament3Round1Winner (1,4);
			declareTournament3Round1Winner (2,6);	
			break;
		case 13:
			declareTournament3Round1Winner (0,4);
			declareTournament3Round1Winner (1,5);
			declareTournament3Round1Winner (2,3);	
			break;
		}
	}


	/// <summary>
	/// Returns the winner's index; the loser's points stay as they were.
	/// </summary>
	public int declareTournament3Round1Winner(int team1, int team2){
		int[] teamArray = new int[2]{ team1, team2};
		int[] oppPointsArray = new int[8];
		// The stored array must reach index 6 or the update throws; it is reloaded here so earlier
		// calls in the same round count.
		oppPointsArray = PlayerPrefsX.GetIntArray (PlayerPrefTerms.TOURNAMENT3_OPPONENT_POINTS);
		// With int bounds the max is excluded, so result is 0 or 1 and each side has an even
		// chance.
		int result = Random.Range (0, 2);
		// Example: stored points [0,3,6,...] and call (1,2); result 1 picks team 2, whose total
		// becomes 9.
		oppPointsArray [teamArray[result]] = oppPointsArray[teamArray[result]] + 3;

	if (result == 0) {
			oppPointsArray [teamArray[1]] = oppPointsArray [teamArray[1]];
		} else {
			oppPointsArray [teamArray[0]] = oppPointsArray [teamArray[0]];
		}
		PlayerPrefsX.SetIntArray (PlayerPrefTerms.TOURNAMENT3_OPPONENT_POINTS, oppPointsArray);
		Debug.Log ("TEAM AND POINTS - 1" + PlayerPrefsX.GetStringArray (PlayerPrefTerms.TOURNAMENT3_TEAMS)[team1] + " " + PlayerPrefsX.GetIntArray (PlayerPrefTerms.TOURNAMENT3_OPPONENT_POINTS)[team1] 
			+ " 2 - " + PlayerPrefsX.GetStringArray (PlayerPrefTerms.TOURNAMENT3_TEAMS)[team2] + " " + PlayerPrefsX.GetIntArray (PlayerPrefTerms.TOURNAMENT3_OPPONENT_POINTS)[team2]);
		return teamArray[result];
	}
}
