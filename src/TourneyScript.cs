/*
 * Resets the tournament selected by GameConstants.CurrentTourneyIndex when a "New"
 * SELECTED_TOURNEY_STATUS message arrives. Its stage and match go back to 0, team names are filled
 * in and copied into every fixture, and the progress is persisted through GameConstants.
 */
using UnityEngine;

public class TourneyScript : MonoBehaviour {
    private TournamentInfo currentTourney;
    void OnEnable()
    {
        Messenger.AddListener<string>("SELECTED_TOURNEY_STATUS", tournamentStartHandler);
        Messenger.MarkAsPermanent("SELECTED_TOURNEY_STATUS");
    }

    void OnDisable()
    {
        Messenger.RemoveListener<string>("SELECTED_TOURNEY_STATUS", tournamentStartHandler);
    }


    void Start()
    {

    }

    void Update()
    {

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
        currentTourney = GameConstants.tournaMents[GameConstants.CurrentTourneyIndex];
        currentTourney.currentStage = 0;
        currentTourney.currentMatch = 0;
        loadTeams();
        setAllTournamentPlayerPrefs();
    }

    void loadTeams()
    {
        // Slot 0 is the player, and slot i takes downloaded team i - 1. The downloaded array
        // therefore needs at least teams.Count - 1 entries.
        currentTourney.teams[0].TeamName = PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_TEAM);
        for (int i = 1; i < currentTourney.teams.Count ; i++)
        {
            currentTourney.teams[i].TeamName = PlayerPrefsX.GetStringArray(PlayerPrefTerms.DOWNLOADED_TEAMS)[(i-1)];
        }
        // Fixture names are set after all team names so the index lookups see the new names.
        // Indirect fixtures get "TBD" instead of a team.
        foreach (var stageFixtures in currentTourney.stageFixtures)
        {
            foreach (var fixture in stageFixtures)
            {
                if (fixture.isIndirect)
                {
                    fixture.team1Name = "TBD";
                    fixture.team2Name = "TBD";
                }
                else
                {
                    fixture.team1Name = currentTourney.teams[fixture.team1Index].TeamName;
                    fixture.team2Name = currentTourney.teams[fixture.team2Index].TeamName;
                }
            }
        }
    }

    void setAllTournamentPlayerPrefs()
    {
        GameConstants.PersistTourneyProgress();
    }

} //Class
