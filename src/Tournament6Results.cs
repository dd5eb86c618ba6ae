/*
 * Turns each reported result of the sixth tournament into saved progress. A
 * CALCULATE_TOURNAMENT_6_RESULTS message sets isWin and calls simulateResults, which branches on
 * the static Tournament6Script.currentStage and the shared MatchConstants counters. In the
 * qualifier, updatePointsTable scores the match, then sorts and saves the eight-team table. After
 * match 14 it checks whether the player is in the top four and has arrangeTeamsForSemis store the
 * pairings. In the semis, setupSemis picks the final opponent, and the player's semifinal result
 * decides entry to the Finals stage.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;

public class Tournament6Results : MonoBehaviour
{
    Tour6OpponentResultsScript tour6opponentresultsscript;

    string[] tempTeams = new string[7];
    string[] updatedTeams = new string[8];
    string[] updatedPoints = new string[8];



    TeamDetails teamDetails;
    List<TeamDetails> opponentTeamsList = new List<TeamDetails>();

    bool isWin;
    int tempOpponentNumber;

    void OnEnable()
    {
        Messenger.AddListener<string>(MessengerTerms.CALCULATE_TOURNAMENT_6_RESULTS, calculateResultHandler);
        Messenger.MarkAsPermanent(MessengerTerms.CALCULATE_TOURNAMENT_6_RESULTS);
    }

    void OnDisable()
    {
        Messenger.RemoveListener<string>(MessengerTerms.CALCULATE_TOURNAMENT_6_RESULTS, calculateResultHandler);
    }


    void calculateResultHandler(string result)
    {
        if (result == "Win")
        {
            isWin = true;
        }
        else
        {
            isWin = false;
        }
        simulateResults();

    }

    public void simulateResults()
    {

        tour6opponentresultsscript = this.GetComponent<Tour6OpponentResultsScript>();

        // Both counters are incremented before updatePointsTable runs, so that method sees the
        // number of the match just played, from 1 to 14.
        if (Tournament6Script.currentStage == Tournament6Script.Tournament6CurrentStage.Qualifier)
        {




            tour6opponentresultsscript.round1Tournament1Results();

            MatchConstants.tournament6OpponentMatchNumber++;
            MatchConstants.tournament6MatchNumber++;

            updatePointsTable();


        }

        // This runs only after the fourteenth qualifier match, and only if updatePointsTable left
        // the player in the top four. Otherwise the stage stays Qualifier, and Tournament6UIScript
        // reports a knockout from the cleared flag.
        if (MatchConstants.tournament6MatchNumber == 14 && Tournament6Script.currentStage == Tournament6Script.Tournament6CurrentStage.Qualifier &&   MatchConstants.hasQualifiedForTournament6Semis) //Go to the next stage, after qualifechecking if the Qualifier succeeds.
        {
           
            Debug.Log("INSIDE SEMIS TOURNAMENT 3");
            MatchConstants.tournament6MatchNumber = 0;
			PlayerPrefs.SetInt(PlayerPrefTerms.TOURNAMENT6_PLAYER_POINTS, 0);
			MatchConstants.tournament6CurrentRound = 2;
			Tournament6Script.currentStage = Tournament6Script.Tournament6CurrentStage.Semis;


		}


        // This runs in the same call that switched to Semis, so the last qualifier match leaves
        // tournament6MatchNumber at 1 and the next reported result takes it to 2. setupSemis runs
        // again on every call made while in Semis, so the final opponent is drawn anew each time.
        if (Tournament6Script.currentStage == Tournament6Script.Tournament6CurrentStage.Semis)
        {
            MatchConstants.tournament6OpponentMatchNumber = 14;
            MatchConstants.tournament6MatchNumber++;

			setupSemis();
		}



		// A match number of 2 means the player's own semifinal has been reported. A win moves to
		// round 3 with opponent match number 15; a loss clears hasQualifiedForTournament6Finals,
		// which the UI turns into a knockout.
		if (MatchConstants.tournament6MatchNumber == 2 && Tournament6Script.currentStage == Tournament6Script.Tournament6CurrentStage.Semis)
        {

            if (isWin)
            {
				MatchConstants.tournament6MatchNumber = 0;
                MatchConstants.tournament6CurrentRound = 3;
                MatchConstants.tournament6OpponentMatchNumber = 15;

				Tournament6Script.currentStage = Tournament6Script.Tournament6CurrentStage.Finals;
                MatchConstants.hasQualifiedForTournament6Finals = true;

			}
			else
            {
				MatchConstants.hasQualifiedForTournament6Finals = false;

			}

			Debug.Log("FINALS");
		}

	} //simulate results


	void updatePointsTable()

	{
		int temppointsvalue = 0;

		int playerteamnumber = 0;


		opponentTeamsList.Clear();
		for (int d = 0; d < 7; d++)
		{
			teamDetails = new TeamDetails(PlayerPrefsX.GetStringArray(PlayerPrefTerms.TOURNAMENT6_TEAMS)[d], MatchConstants.tournament6MatchNumber, PlayerPrefsX.GetIntArray(PlayerPrefTerms.TOURNAMENT6_OPPONENT_POINTS)[d], string.Empty);

			opponentTeamsList.Add(teamDetails);
		}


		// Each of the seven opponents is met twice. Matches 1 to 7 map to slots 1 to 7, and match
		// 9 gives 9 - 7 = 2, so list index 1 is played again.
		tempOpponentNumber = MatchConstants.tournament6MatchNumber;
		if (MatchConstants.tournament6MatchNumber > 7)
		{
			tempOpponentNumber = MatchConstants.tournament6MatchNumber - 7;

		}


		if (isWin)
		{
			Debug.Log("INSIDE WIN" + (tempOpponentNumber - 1));
			opponentTeamsList[tempOpponentNumber - 1].TeamPoints = opponentTeamsList[tempOpponentNumber - 1].TeamPoints;

			PlayerPrefs.SetInt(PlayerPrefTerms.TOURNAMENT6_PLAYER_POINTS, PlayerPrefs.GetInt(PlayerPrefTerms.TOURNAMENT6_PLAYER_POINTS) + 3);
		}
		else
		{
			Debug.Log("INSIDE LOSE" + (tempOpponentNumber - 1));
			// A loss gives the opponent 3 points, kept in the stored list as well.
			opponentTeamsList[tempOpponentNumber - 1].TeamPoints = opponentTeamsList[tempOpponentNumber - 1].TeamPoints + 3;
			// The value is written back because the next call rebuilds the list from PlayerPrefs
			// and would otherwise lose the new total.
			int[] storedPoints = PlayerPrefsX.GetIntArray(PlayerPrefTerms.TOURNAMENT6_OPPONENT_POINTS);
			storedPoints[tempOpponentNumber - 1] = opponentTeamsList[tempOpponentNumber - 1].TeamPoints;
			PlayerPrefsX.SetIntArray(PlayerPrefTerms.TOURNAMENT6_OPPONENT_POINTS, storedPoints);
			PlayerPrefs.SetInt(PlayerPrefTerms.TOURNAMENT6_PLAYER_POINTS, PlayerPrefs.GetInt(PlayerPrefTerms.TOURNAMENT6_PLAYER_POINTS));
		}

		//4. Add Player Team

		teamDetails = new TeamDetails(PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_TEAM), MatchConstants.tournament6MatchNumber, PlayerPrefs.GetInt(PlayerPrefTerms.TOURNAMENT6_PLAYER_POINTS), string.Empty);


		opponentTeamsList.Add(teamDetails);

		//5. Sort Teams
		opponentTeamsList = opponentTeamsList
    .OrderByDescending(p => p.TeamPoints)
    .ThenBy(p => p.TeamName).ToList();

		// The sort above breaks ties on points by team name in ascending order. The eight sorted
		// rows are then saved as parallel name and points arrays for the UI.
		for (int c = 0; c < 8; c++)
		{
			Debug.Log("UPDATE" + opponentTeamsList[c].TeamName);
			updatedTeams[c] = opponentTeamsList[c].TeamName;
			updatedPoints[c] = opponentTeamsList[c].TeamPoints.ToString();
		}

		PlayerPrefsX.SetStringArray(PlayerPrefTerms.TOURNAMENT6_UPDATED_TEAMS, updatedTeams);
		PlayerPrefsX.SetStringArray(PlayerPrefTerms.TOURNAMENT6_UPDATED_POINTS, updatedPoints);

		// After the last qualifier match the player must be in rows 0 to 3. For example, with the
		// player third, c reaches 2, the flag is set and arrangeTeamsForSemis(2) stores the
		// pairings.
		if (MatchConstants.tournament6MatchNumber == 14)
		{
			MatchConstants.hasQualifiedForTournament6Semis = false;
			for (int c = 0; c <= 3; c++)
			{
				if (opponentTeamsList[c].TeamName == PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_TEAM))
				{
					playerteamnumber = c;
					MatchConstants.hasQualifiedForTournament6Semis = true;
					arrangeTeamsForSemis(playerteamnumber);
				}
				else
				{
					Debug.Log("TOURNAMENT 1 RESULT OUT" + MatchConstants.hasQualifiedForTournament1Semis);
					if (!MatchConstants.hasQualifiedForTournament6Semis) //If qualified, the value isn't assigned to false in the last for loop.
					{
						MatchConstants.hasQualifiedForTournament6Semis = false;
						Debug.Log("TOURNAMENT 1 RESULT");
					}
				}
			}
		}



	}


	/// <summary>
	/// Teams are paired first against fourth and second against third. The player's opponent goes
	/// under the "SemiFinal Opponent" key and the other pair under the "2" and "3" keys. For
	/// example, a player in row 1 faces row 2, while rows 0 and 3 form the other semifinal.
	/// </summary>
	void arrangeTeamsForSemis(int playerteamnumber)
	{
		if (playerteamnumber == 0)
		{
			PlayerPrefs.SetString("Tournament6 SemiFinal Opponent", opponentTeamsList[3].TeamName);
			PlayerPrefs.SetString("Tournament6 SemiFinal 2 Opponent", opponentTeamsList[1].TeamName);
			PlayerPrefs.SetString("Tournament6 SemiFinal 3 Opponent", opponentTeamsList[2].TeamName);

		}

		if (playerteamnumber == 1)
		{
			PlayerPrefs.SetString("Tournament6 SemiFinal Opponent", opponentTeamsList[2].TeamName);
			PlayerPrefs.SetString("Tournament6 SemiFinal 2 Opponent", opponentTeamsList[0].TeamName);

			PlayerPrefs.SetString("Tournament6 SemiFinal 3 Opponent", opponentTeamsList[3].TeamName);

		}


		if (playerteamnumber == 2)
		{
			PlayerPrefs.SetString("Tournament6 SemiFinal Opponent", opponentTeamsList[1].TeamName);
			PlayerPrefs.SetString("Tournament6 SemiFinal 2 Opponent", opponentTeamsList[0].TeamName);

			PlayerPrefs.SetString("Tournament6 SemiFinal 3 Opponent", opponentTeamsList[3].TeamName);

		}

		if (playerteamnumber == 3)
		{
			PlayerPrefs.SetString("Tournament6 SemiFinal Opponent", opponentTeamsList[0].TeamName);
			PlayerPrefs.SetString("Tournament6 SemiFinal 2 Opponent", opponentTeamsList[1].TeamName);

			PlayerPrefs.SetString("Tournament6 SemiFinal 3 Opponent", opponentTeamsList[2].TeamName);

		}
	}


	void setupSemis()
	{
		// With int arguments the upper bound is excluded, so value is 0 or 1 and either team of
		// the other semifinal becomes the final opponent with equal odds.
		int value = UnityEngine.Random.Range(0, 2);

        if (value == 0)
        {
            PlayerPrefs.SetString("Tournament6 Final Opponent", PlayerPrefs.GetString("Tournament6 SemiFinal 2 Opponent"));

        }
        else
        {
            PlayerPrefs.SetString("Tournament6 Final Opponent", PlayerPrefs.GetString("Tournament6 SemiFinal 3 Opponent"));

        }
    }

}
