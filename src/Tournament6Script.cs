/*
 * Starts a fresh run of the sixth tournament when a SELECTED_TOURNAMENT6_STATUS message says
 * "New". It resets the shared MatchConstants counters and flags, sets the static currentStage that
 * Tournament6Results and Tournament6UIScript branch on, and saves seven opponent names and zeroed
 * points to PlayerPrefs.
 */
using UnityEngine;
using System.Collections.Generic;

public class Tournament6Script : MonoBehaviour
{
    public enum Tournament6CurrentStage
    {
        Qualifier,
        Semis,
        Finals
    }


    TeamDetails teamDetails;

    List<TeamDetails> grpTeamList = new List<TeamDetails>();

    public static Tournament6CurrentStage currentStage;


    string[] tempTeams = new string[7];
    int[] opponentPoints = new int[8];





    void OnEnable()
    {
		Messenger.AddListener<string>(MessengerTerms.SELECTED_TOURNAMENT6_STATUS, tournamentStartHandler);
		Messenger.MarkAsPermanent(MessengerTerms.SELECTED_TOURNAMENT6_STATUS);
	}

    void OnDisable()
    {
		Messenger.RemoveListener<string>(MessengerTerms.SELECTED_TOURNAMENT6_STATUS, tournamentStartHandler);
	}


    void tournamentStartHandler(string status)
    {
		if (status == "New")
		{
			newGameClicked();
		}
	}

    public void newGameClicked()
    {
        GameConstants.matchesPlayed = 0;
        MatchConstants.tournament6MatchNumber = 0;
        MatchConstants.tournament6OpponentMatchNumber = 0;
        MatchConstants.tournament6CurrentRound = 1;
        // Both flags start true so the UI's knockout checks pass until a result clears one of
        // them.
        MatchConstants.hasQualifiedForTournament6Semis = true;
        MatchConstants.hasQualifiedForTournament6Finals = true;
        currentStage = Tournament6CurrentStage.Qualifier;
        // loadTeams must run first because setAllTournamentPlayerPrefs saves the tempTeams array
        // it fills.
        loadTeams();

        setAllTournamentPlayerPrefs();
    }

    void loadTeams()
    {

        // The opponents are the downloaded teams at indices 30 to 36, so that array needs at least
        // 37 entries.
        for (int c = 0; c < 7; c++)
        {
            tempTeams[c] = PlayerPrefsX.GetStringArray(PlayerPrefTerms.DOWNLOADED_TEAMS)[c + 30];
        }

    }


    void setAllTournamentPlayerPrefs()
    {
        PlayerPrefs.SetInt(PlayerPrefTerms.TOURNAMENT6_PLAYER_POINTS, 0);
        PlayerPrefsX.SetStringArray(PlayerPrefTerms.TOURNAMENT6_TEAMS, tempTeams);
        PlayerPrefsX.SetIntArray(PlayerPrefTerms.TOURNAMENT6_OPPONENT_POINTS, opponentPoints);
    }

} //Class
