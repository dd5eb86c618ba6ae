/*
 * Draws the sixth tournament's table and next-match panel from what Tournament6Script and
 * Tournament6Results save to PlayerPrefs and MatchConstants. A "New" SELECTED_TOURNAMENT6_STATUS
 * message shows the qualifier panels and fills the initial table. Any other status restores the
 * team type and stage from saved values and then goes through updatePointsTable, as an
 * UPDATE_TOURNAMENT_6_TABLE message does. That method branches on the static
 * Tournament6Script.currentStage: it broadcasts KNOCKED_OUT when the matching qualification flag
 * is false, and otherwise redraws the qualifier, semis or finals view. All three views reuse the
 * same eight-row table and qualifier panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tournament6UIScript : MonoBehaviour {

    public GameObject qualifierParent;
    public GameObject semisParent;
    public GameObject finalsParent;
    public GameObject nextmatchParents;

    public Text nextMatchPlayerTeamText;
    public Text nextMatchOpponentTeamText;
    public Text qualifierText;

    public Text targetScoreText;
    public Text semisMatch1Text;
    public Text semisMatch2Text;
    public Text finalsTeam1Text;
    public Text finalsTeam2Text;

    public Text[] round1TeamText = new Text[8];
    public Text[] round1TeamMatches = new Text[8];
    public Text[] round1TeamPoints = new Text[8];
    int tempOpponentNumber = 0;


    void OnEnable()
    {
        Messenger.AddListener<string>(MessengerTerms.SELECTED_TOURNAMENT6_STATUS, tournamentStartHandler);
		Messenger.AddListener<string>(MessengerTerms.UPDATE_TOURNAMENT_6_TABLE, updatePointsTable);
		Messenger.MarkAsPermanent(MessengerTerms.UPDATE_TOURNAMENT_6_TABLE);
        Messenger.MarkAsPermanent(MessengerTerms.SELECTED_TOURNAMENT6_STATUS);

    }

    void OnDisable()
    {

        Messenger.RemoveListener<string>(MessengerTerms.UPDATE_TOURNAMENT_6_TABLE, updatePointsTable);
        Messenger.RemoveListener<string>(MessengerTerms.SELECTED_TOURNAMENT6_STATUS, tournamentStartHandler);
    }



    void tournamentStartHandler(string status)
    {

        Debug.Log("TOURNAMENT UI");
        if (status == "New")
        {
            // getTournamentTeams reads TOURNAMENT6_TEAMS, so for a new game it depends on
            // Tournament6Script having saved that list in response to the same message.
            startSetup();
            getTournamentTeams();

        }
        else
        {
            loadGame();
        }
    }



    void loadGame()
    {

        // Only the values 1 and 2 are mapped; any other value leaves the current team type
        // unchanged.
        if (MatchConstants.tournament6TeamType == 1)
        {
            GameConstants.currentTeamType = TeamTypeEnum.Type1;

        }
        else if (MatchConstants.tournament6TeamType == 2)
        {

            GameConstants.currentTeamType = TeamTypeEnum.Type2;

        }




        OpponentTargetManager.getOpponentScore();
        // The static stage is rebuilt from the saved round number, 1 to 3; any other value keeps
        // the previous stage.
        switch (MatchConstants.tournament6CurrentRound)
        {
            case 1:
                Tournament6Script.currentStage = Tournament6Script.Tournament6CurrentStage.Qualifier;
				break;
            case 2:
				Tournament6Script.currentStage = Tournament6Script.Tournament6CurrentStage.Semis;
				break;
            case 3:
				Tournament6Script.currentStage = Tournament6Script.Tournament6CurrentStage.Finals;
				break;
        }



		updatePointsTable("Load");

    }

    void startSetup()
    {
        qualifierParent.SetActive(true);
        nextmatchParents.SetActive(true);
        semisParent.SetActive(false);
        finalsParent.SetActive(false);
    }

    void getTournamentTeams()
    {
        populateTable();

    }


    void populateTable()

    {
        OpponentTargetManager.getOpponentScore();

        // This is the layout before any result. Row 0 is the player and rows 1 to 7 follow the
        // stored opponent order, not points.
        round1TeamText[0].text = PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_TEAM);
        for (int a = 0; a < 7; a++)
        {
            round1TeamText[(a + 1)].text = PlayerPrefsX.GetStringArray(PlayerPrefTerms.TOURNAMENT6_TEAMS)[a];
        }



        targetScoreText.text = "Target : " + OpponentTargetManager.OPPONENT_TARGET.ToString();

        nextMatchPlayerTeamText.text = PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_TEAM);
		// At a new start tournament6MatchNumber is 0, so the first stored opponent is shown as the
		// next match.
		nextMatchOpponentTeamText.text = PlayerPrefsX.GetStringArray(PlayerPrefTerms.TOURNAMENT6_TEAMS)[MatchConstants.tournament6MatchNumber];
    }



    public void updatePointsTable(string arg)
    {
        OpponentTargetManager.getOpponentScore();

        if (Tournament6Script.currentStage == Tournament6Script.Tournament6CurrentStage.Qualifier) //Round - 1
        {

            // The flag starts true and is cleared by Tournament6Results at the fourteenth match. A
            // player outside the top four therefore ends the run here instead of seeing the table.
            if (!MatchConstants.hasQualifiedForTournament6Semis)
            {
                Messenger.Broadcast(MessengerTerms.KNOCKED_OUT, "Tournament6", "Qualifier");
                return;
            }

            updateQualifierPointsTable();


        }
        else if (Tournament6Script.currentStage == Tournament6Script.Tournament6CurrentStage.Semis) //Round - 2
        {

            // This flag is cleared when the player's semifinal is reported as a loss.
            if (!MatchConstants.hasQualifiedForTournament6Finals)
            {
                Messenger.Broadcast(MessengerTerms.KNOCKED_OUT, "Tournament6", "SemiFinals");
                return;
            }

            updateSemisScreen();

        }
        else if (Tournament6Script.currentStage == Tournament6Script.Tournament6CurrentStage.Finals) //Round - 3
        {

            updateFinalsScreen();

        }

    }


    void updateQualifierPointsTable()
    {
        // A match number of 0 means no result has been recorded yet, so the initial table is
        // shown.
        if (MatchConstants.tournament6MatchNumber == 0)
        {
            populateTable();
        }
        else
        {
            // This picks the 0-based index of the next opponent: after n matches it is n, wrapping
            // after 7. For example, after 9 matches the index is 9 - 7 = 2, the third opponent,
            // whose second meeting Tournament6Results scores as match 10.
            tempOpponentNumber = MatchConstants.tournament6MatchNumber;
            if (MatchConstants.tournament6MatchNumber > 6)
            {
                tempOpponentNumber = MatchConstants.tournament6MatchNumber - 7;
            }

            targetScoreText.text = "Target : " + OpponentTargetManager.OPPONENT_TARGET.ToString();

            nextMatchPlayerTeamText.text = PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_TEAM);
            nextMatchOpponentTeamText.text = PlayerPrefsX.GetStringArray(PlayerPrefTerms.TOURNAMENT6_TEAMS)[tempOpponentNumber];

            // Matches 7 onward, the second meeting with each opponent, are labelled as the second
            // round of group games.
            if (MatchConstants.tournament6MatchNumber > 6)
            {
                qualifierText.text = "Qualifier 2 - Group Stage";
            }
            else
            {
                qualifierText.text = "Qualifier 1 - Group Stage";
            }





            // Names and points come from the sorted table that Tournament6Results saved. Every
            // row's matches column shows the player's match number.
            for (int d = 0; d < 8; d++)
            {

                round1TeamText[d].text = PlayerPrefsX.GetStringArray(PlayerPrefTerms.TOURNAMENT6_UPDATED_TEAMS)[d];
                round1TeamMatches[d].text = MatchConstants.tournament6MatchNumber.ToString();
                round1TeamPoints[d].text = PlayerPrefsX.GetStringArray(PlayerPrefTerms.TOURNAMENT6_UPDATED_POINTS)[d];
            }

        }


    }


    void updateSemisScreen()

    {


        // The semis reuse the qualifier panel with a new heading and next-match text; semisParent
        // and finalsParent stay hidden.
        nextmatchParents.SetActive(true);
		semisParent.SetActive(false);
        qualifierParent.SetActive(true);
        finalsParent.SetActive(false);

        targetScoreText.text = "Target : " + OpponentTargetManager.OPPONENT_TARGET.ToString();


        nextMatchPlayerTeamText.text = PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_TEAM);
        nextMatchOpponentTeamText.text = PlayerPrefs.GetString("Tournament6 SemiFinal Opponent");

        qualifierText.text = "Semi Finals";

        for (int d = 0; d < 8; d++)
        {

            round1TeamText[d].text = PlayerPrefsX.GetStringArray(PlayerPrefTerms.TOURNAMENT6_UPDATED_TEAMS)[d];
            // The table stays as it was at the end of the qualifier, so the match count is fixed
            // at the fourteen group games.
            round1TeamMatches[d].text = "14";
            round1TeamPoints[d].text = PlayerPrefsX.GetStringArray(PlayerPrefTerms.TOURNAMENT6_UPDATED_POINTS)[d];


        }

        // Rows 4 to 7 hold the teams outside the top four, which did not reach the semifinals.
        for (int x = 4; x < 8; x++)
        {
            round1TeamText[x].color = Color.gray;
            round1TeamMatches[x].color = Color.gray;
            round1TeamPoints[x].color = Color.gray;
        }








    }

    void updateFinalsScreen()
    {
        nextmatchParents.SetActive(true);
        semisParent.SetActive(false);
        qualifierParent.SetActive(true);
        finalsParent.SetActive(false);



        targetScoreText.text = "Target : " + OpponentTargetManager.OPPONENT_TARGET.ToString();

        nextMatchPlayerTeamText.text = PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_TEAM);
        nextMatchOpponentTeamText.text = PlayerPrefs.GetString("Tournament6 Final Opponent");

        qualifierText.text = "Finals";



        // Each row is grey unless it holds the final opponent, shown in white, or the player,
        // shown in yellow. The player check comes second, so yellow wins if both match.
        for (int i = 0; i < 8; i++)
        {

            round1TeamText[i].text = PlayerPrefsX.GetStringArray(PlayerPrefTerms.TOURNAMENT6_UPDATED_TEAMS)[i];
            round1TeamMatches[i].text = "14";
            round1TeamPoints[i].text = PlayerPrefsX.GetStringArray(PlayerPrefTerms.TOURNAMENT6_UPDATED_POINTS)[i];
            if (PlayerPrefsX.GetStringArray(PlayerPrefTerms.TOURNAMENT6_UPDATED_TEAMS)[i] == PlayerPrefs.GetString("Tournament6 Final Opponent"))
            {
                round1TeamText[i].color = Color.white;
                round1TeamMatches[i].color = Color.white;
                round1TeamPoints[i].color = Color.white;
            }
            else
            {
                round1TeamText[i].color = Color.gray;
                round1TeamMatches[i].color = Color.gray;
                round1TeamPoints[i].color = Color.gray;
            }
            if (round1TeamText[i].text == PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_TEAM))
            {
                round1TeamText[i].color = Color.yellow;
                round1TeamMatches[i].color = Color.yellow;
                round1TeamPoints[i].color = Color.yellow;
            }


        }

        // Rows below the top four are greyed again after the loop. The player and the final
        // opponent both come from the top four, so their colours are not overridden.
        for (int x = 4; x < 8; x++)
        {
            round1TeamText[x].color = Color.gray;
            round1TeamMatches[x].color = Color.gray;
            round1TeamPoints[x].color = Color.gray;
        }


    }



} //Class
