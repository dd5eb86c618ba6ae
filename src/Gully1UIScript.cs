/*
 * Runs the first gully tournament screen, which has 15 slots. A "New" start saves a fresh status
 * list with slot 0 unlocked and the rest locked. It also saves 15 opponent names, taken from
 * downloaded entries 15 to 29, and then redraws the screen. Any other start restores the team type
 * and then redraws. The redraw, unlockLockSprites, reads both saved arrays and shows a lock, a
 * tick or a play button for each slot, and the update message can trigger it on its own.
 */
using UnityEngine;
using UnityEngine.UI;

public class Gully1UIScript : MonoBehaviour
{
    /// <summary>
    /// Each of the four slot arrays needs at least 15 entries, because the redraw loop reads
    /// indices 0 to 14 in all of them.
    /// </summary>
    public GameObject[] lockSprites = new GameObject[15];
    public GameObject[] checkSprites = new GameObject[15];
    public GameObject[] playButtons = new GameObject[15];
    public Text[] opponentTeamNameText = new Text[15];
    private string matchStatus;
    private string[] tempTeams = new string[15];

    void OnEnable()
    {
        Messenger.AddListener<string>(MessengerTerms.SELECTED_GULLY1_STATUS, tournamentStartHandler);
        Messenger.AddListener<string>(MessengerTerms.UPDATE_GULLY1_STATUS, unlockLockSprites);
        Messenger.MarkAsPermanent(MessengerTerms.SELECTED_GULLY1_STATUS);
        Messenger.MarkAsPermanent(MessengerTerms.UPDATE_GULLY1_STATUS);
    }

    void OnDisable()
    {
        Messenger.RemoveListener<string>(MessengerTerms.UPDATE_GULLY1_STATUS, unlockLockSprites);
        Messenger.RemoveListener<string>(MessengerTerms.SELECTED_GULLY1_STATUS, tournamentStartHandler);
    }

    /// <summary>
    /// Any status other than exactly "New", null included, is treated as resuming a saved run.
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
        // The order matters: the status and opponent arrays must both be saved before the redraw
        // reads them.
        startSetup();
        setupTeams();
        unlockLockSprites();
    }

    void startSetup()
    {
        string[] initialStatus = new string[15]
        {"unlocked", "locked", "locked", "locked", "locked", "locked", "locked", "locked", "locked", 
         "locked", "locked", "locked", "locked", "locked", "locked"};
        PlayerPrefsX.SetStringArray(PlayerPrefTerms.GULLY1_MATCH_STATUS, initialStatus);
    }

    void setupTeams()
    {
        for (int i = 0; i < 15; i++)
        {
            // Slot i takes downloaded entry i + 15, so the downloaded array needs at least 30
            // entries; slot 0 gets entry 15 and slot 14 gets entry 29.
            tempTeams[i] = PlayerPrefsX.GetStringArray(PlayerPrefTerms.DOWNLOADED_TEAMS)[i+15];
        }
        PlayerPrefsX.SetStringArray(PlayerPrefTerms.GULLY1_OPPONENTS, tempTeams);
    }

    void loadGame()
    {
        // A team type value other than 1 or 2 leaves currentTeamType as it was.
        if (MatchConstants.gully1TeamType == 1)
        {
            GameConstants.currentTeamType = TeamTypeEnum.Type1;
        }
        else if (MatchConstants.gully1TeamType == 2)
        {
            GameConstants.currentTeamType = TeamTypeEnum.Type2;

        }
        unlockLockSprites();
    }

    /// <summary>
    /// The string argument is ignored; it lets this method match the Messenger string callback, and
    /// its default allows direct calls. gully1MatchNumber must be within 0 to 14, and both saved
    /// arrays must hold 15 entries.
    /// </summary>
    void unlockLockSprites(string s = "")
    {
        Debug.Log("GULLY ! ISSUE" + MatchConstants.gully1MatchNumber + PlayerPrefsX.GetStringArray(PlayerPrefTerms.GULLY1_OPPONENTS)[MatchConstants.gully1MatchNumber] + 
                  PlayerPrefsX.GetStringArray(PlayerPrefTerms.GULLY1_OPPONENTS)[14]);
        OpponentTargetManager.getOpponentScore();
        MatchConstants.currentOpponentTeam = PlayerPrefsX.GetStringArray(PlayerPrefTerms.GULLY1_OPPONENTS)[MatchConstants.gully1MatchNumber];
        for (int i = 0; i < 15; i++)
        {
            matchStatus = PlayerPrefsX.GetStringArray(PlayerPrefTerms.GULLY1_MATCH_STATUS)[i];
            Debug.Log("LOGGG" + i + MatchConstants.gully1MatchNumber + matchStatus);
            opponentTeamNameText[i].text = PlayerPrefsX.GetStringArray(PlayerPrefTerms.GULLY1_OPPONENTS)[i];
            

            // A status other than "locked", "unlocked" or "won" leaves that slot's three objects
            // as they were.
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
