/*
 * Runs the third gully tournament screen, which has 15 slots. Starting new saves an all-locked
 * status list except slot 0, and it saves the first 15 downloaded teams, entries 0 to 14, as
 * opponents. Resuming sets the team type from gully3TeamType. Both paths then call
 * unlockLockSprites, which the update message can also trigger. It sets the current opponent and
 * turns each slot's lock, tick and play objects on or off from the saved status.
 */
using UnityEngine;
using UnityEngine.UI;

public class Gully3UIScript : MonoBehaviour
{
    /// <summary>
    /// Every slot array is read at indices 0 to 14 and so needs at least 15 entries.
    /// </summary>
    public GameObject[] lockSprites = new GameObject[15];
    public GameObject[] checkSprites = new GameObject[15];
    public GameObject[] playButtons = new GameObject[15];
    public Text[] opponentTeamNameText = new Text[15];
    private string matchStatus;
    private string[] tempTeams = new string[15];

    void OnEnable()
    {
        Messenger.AddListener<string>(MessengerTerms.SELECTED_GULLY3_STATUS, tournamentStartHandler);
        Messenger.AddListener<string>(MessengerTerms.UPDATE_GULLY3_STATUS, unlockLockSprites);
        Messenger.MarkAsPermanent(MessengerTerms.UPDATE_GULLY3_STATUS);
        Messenger.MarkAsPermanent(MessengerTerms.SELECTED_GULLY3_STATUS);
    }

    void OnDisable()
    {
        Messenger.RemoveListener<string>(MessengerTerms.UPDATE_GULLY3_STATUS, unlockLockSprites);
        Messenger.RemoveListener<string>(MessengerTerms.SELECTED_GULLY3_STATUS, tournamentStartHandler);
    }

    /// <summary>
    /// The status must equal "New" exactly to reset; anything else resumes.
    /// </summary>
    void tournamentStartHandler(string status)
    {
        Debug.Log("TOURNAMENT UI");
        if (status == "New")
        {
            newGameClicked();
        }
        else
        {
            loadGame();
        }
    }

    void newGameClicked()
    {
        // The saved status and opponent arrays must exist before the redraw reads them, hence this
        // order.
        startSetup();
        setupTeams();
        unlockLockSprites();
    }

    void startSetup()
    {
        string[] initialStatus = new string[15]
        {"unlocked", "locked", "locked", "locked", "locked", "locked", "locked", "locked", "locked", 
         "locked", "locked", "locked", "locked", "locked", "locked"};
        PlayerPrefsX.SetStringArray(PlayerPrefTerms.GULLY3_MATCH_STATUS, initialStatus);
    }

    void setupTeams()
    {
        for (int i = 0; i < 15; i++)
        {
            // Slot i copies downloaded entry i with no offset, so 15 downloaded entries are
            // enough.
            tempTeams[i] = PlayerPrefsX.GetStringArray(PlayerPrefTerms.DOWNLOADED_TEAMS)[i];
        }
        PlayerPrefsX.SetStringArray(PlayerPrefTerms.GULLY3_OPPONENTS, tempTeams);
    }

    void loadGame()
    {
        // A team type other than 1 or 2 leaves the current type unchanged.
        if (MatchConstants.gully3TeamType == 1)
        {
            GameConstants.currentTeamType = TeamTypeEnum.Type1;
        }
        else if (MatchConstants.gully3TeamType == 2)
        {
            GameConstants.currentTeamType = TeamTypeEnum.Type2;

        }
        unlockLockSprites();
    }

    /// <summary>
    /// The ignored string argument matches the Messenger string callback. gully3MatchNumber must be
    /// 0 to 14, because it indexes the saved opponents.
    /// </summary>
    void unlockLockSprites(string s = "")
    {
        OpponentTargetManager.getOpponentScore();
        MatchConstants.currentOpponentTeam = PlayerPrefsX.GetStringArray(PlayerPrefTerms.GULLY3_OPPONENTS)[MatchConstants.gully3MatchNumber];
        for (int i = 0; i < 15; i++)
        {
            matchStatus = PlayerPrefsX.GetStringArray(PlayerPrefTerms.GULLY3_MATCH_STATUS)[i];
            Debug.Log("LOGGG" + i + MatchConstants.tournament2MatchNumber + matchStatus);
            opponentTeamNameText[i].text = PlayerPrefsX.GetStringArray(PlayerPrefTerms.GULLY3_OPPONENTS)[i];
            

            // Statuses other than "locked", "unlocked" and "won" change nothing for that slot.
            if (matchStatus == "locked")
            {
                lockSprites[i].SetActive(true);
                checkSprites[i].SetActive(false);
                playButtons[i].SetActive(false);
            }
            else if (matchStatus == "unlocked")
            {
                lockSprites[i].SetActive(false);
                checkSprites[i].SetActive(false);
                playButtons[i].SetActive(true);
            }
            else if (matchStatus == "won")
            {
                lockSprites[i].SetActive(false);
                checkSprites[i].SetActive(true);
                playButtons[i].SetActive(false);
            }
        }
    }
}
