/*
 * Runs the pre-match betting screen for the Gully modes. On enable it fills in the team names and
 * target text, loads three bet amounts for the current Gully mode and match from PlayerPrefsX
 * arrays, and enables the toggles against the coin balance. selectedBet stores the chosen option
 * and amount in statics and reverts toggles that ask for more coins than the player holds. The
 * ignoreValueChanges flag makes selectedBet return at once while the code itself sets toggle
 * states, and an Invoke clears it 0.2 seconds later.
 */
using UnityEngine;
using UnityEngine.UI;

public class BettingScreenScript : MonoBehaviour
{

    public Toggle toggle1;
    public Toggle toggle2;
    public Toggle toggle3;

    public Text playerTeamText;
    public Text opponentTeamText;
    public Text targetText;
    public Text bet1Text;
    public Text bet2Text;
    public Text bet3Text;

    public int bet1Amount;
    public int bet2Amount;
    public int bet3Amount;

    public static string selectedBetOption;
    /// <summary>
    /// Reset to bet1Amount on every enable, so it holds a value even if no toggle is picked.
    /// </summary>
    public static int bettedAmount;

    public GameObject noCoinsParent;
    public GameObject lowerParent;

    bool ignoreValueChanges;

    void OnEnable()
    {
        opponentTeamText.text = MatchConstants.currentOpponentTeam;
        playerTeamText.text = PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_TEAM);

        // Must run first, because the labels and the balance checks that follow read the freshly
        // loaded amounts.
        getTournamentWiseBets();
        enableDisableToggles();

        bettedAmount = bet1Amount;
        bet1Text.text = bet1Amount.ToString();
        bet2Text.text = bet2Amount.ToString();
        bet3Text.text = bet3Amount.ToString();

        if (GameConstants.currentTeamType == TeamTypeEnum.Type1)
        {
            // Type1 uses 30 balls and every other team type uses 36.
            targetText.text = "TARGET: Score " + OpponentTargetManager.OPPONENT_TARGET + " in 30 balls";
        }
        else
        {
            targetText.text = "TARGET: Score " + OpponentTargetManager.OPPONENT_TARGET + " in 36 balls";
        }
    }

    void OnDisable()
    {
        toggle1.isOn = false;
        toggle2.isOn = false;
        toggle3.isOn = false;
    }

    void enableDisableToggles()
    {

        Debug.Log("ENABLE DISABLE" + bet1Amount + StoreConstants.coinBalance);

        toggle1.interactable = true;
        toggle2.interactable = true;
        toggle3.interactable = true;
        // When bet1Amount exceeds the balance, all toggles are cleared under ignoreValueChanges,
        // so the resulting state changes do not select a bet.
        if (bet1Amount > StoreConstants.coinBalance)
        {
            ignoreValueChanges = true;
            toggle3.isOn = toggle2.isOn = toggle1.isOn = false;

            Invoke("ConsiderValueChanges", 0.2f);
        }

        // The no-coins panel replaces the bet area and the toggles lock only when all three
        // amounts exceed the balance. With a balance of 100 and bets of 50, 200 and 500, the area
        // stays visible.
        if (bet1Amount > StoreConstants.coinBalance && bet2Amount > StoreConstants.coinBalance && bet3Amount > StoreConstants.coinBalance)
        {
            lowerParent.SetActive(false);
            noCoinsParent.SetActive(true);
            toggle1.interactable = false;
            toggle2.interactable = false;
            toggle3.interactable = false;
        }
        else
        {
            lowerParent.SetActive(true);
            noCoinsParent.SetActive(false);
        }
    }


    void ConsiderValueChanges()
    {
        ignoreValueChanges = false;
    }

    public void selectedBet()
    {
        if (ignoreValueChanges) return;
        // Toggles are read in the order 1, 2, 3 and the first one that is on decides; with none
        // on, the stored option and amount keep their earlier values.
        if (toggle1.isOn)
        {
            if (bet1Amount > StoreConstants.coinBalance)
            {
                ignoreValueChanges = true;
                toggle3.isOn = toggle2.isOn = toggle1.isOn = false;
                Prime31.EtceteraAndroid.showToast("You do not have " + bet1Amount + " coins!", true);
                Invoke("ConsiderValueChanges", 0.2f);
                return;
            }

            Debug.Log("TOGGLE1");
            selectedBetOption = "Bet1";
            bettedAmount = bet1Amount;
        }
        else if (toggle2.isOn)
        {
            if (bet2Amount > StoreConstants.coinBalance)
            {

                ignoreValueChanges = true;
                // An unaffordable bet 2 falls back to bet 1 being on rather than clearing every
                // toggle.
                toggle1.isOn = true;
                toggle3.isOn = toggle2.isOn = false;
                Prime31.EtceteraAndroid.showToast("You do not have " + bet2Amount + " coins!", true);
                Invoke("ConsiderValueChanges", 0.2f);
                return;
            }

            Debug.Log("TOGGLE2");
            selectedBetOption = "Bet2";
            bettedAmount = bet2Amount;
        }

        else if (toggle3.isOn)
        {
            if (bet3Amount > StoreConstants.coinBalance)
            {
                ignoreValueChanges = true;
                toggle1.isOn = true;
                toggle3.isOn = false;
                Prime31.EtceteraAndroid.showToast("You do not have " + bet3Amount + " coins!", true);
                Invoke("ConsiderValueChanges", 0.2f);
                return;
            }

            Debug.Log("TOGGLE3");
            selectedBetOption = "Bet3";
            bettedAmount = bet3Amount;
        }

    }

    public void closeBetting()
    {
        // Only sets the back-navigation state, so BackBtnHandler treats the Gully main screen as
        // current on the next press.
        BackBtnHandler.currentScreen = ScreensEnum.GullyKaRajaMainScreen;
    }

    public void getTournamentWiseBets()
    {
        // Any mode other than Gully1 to Gully3 leaves the amounts at their earlier or inspector
        // values.
        if (GameConstants.currentMode == ModesEnum.Gully1)
        {
            betCalculation("Gully 1", MatchConstants.gully1OpponentMatchNumber);
        }
        else if (GameConstants.currentMode == ModesEnum.Gully2)
        {
            betCalculation("Gully 2", MatchConstants.gully2OpponentMatchNumber);
        }
        else if (GameConstants.currentMode == ModesEnum.Gully3)
        {
            betCalculation("Gully 3", MatchConstants.gully3OpponentMatchNumber);
        }
    }

    public void betCalculation(string t_name, int match)
    {
        // Reads element match of the arrays stored under keys such as "Gully 2 Bet 1". For "Gully
        // 2" and match 3, each amount is element 3 of its array, so match must be a valid index
        // into all three arrays.
        bet1Amount = PlayerPrefsX.GetIntArray(t_name + " Bet 1")[match];
        bet2Amount = PlayerPrefsX.GetIntArray(t_name + " Bet 2")[match];
        bet3Amount = PlayerPrefsX.GetIntArray(t_name + " Bet 3")[match];
    }
}
