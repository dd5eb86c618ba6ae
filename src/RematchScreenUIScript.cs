/*
 * Shows the size and coin price of five rematch packs and sells them for coins. OnEnable refills
 * the texts each time the screen is shown, and Start wires each button once to rematchHandler with
 * its pack number. A purchase checks and changes StoreConstants.coinBalance and rematchesBalance;
 * their setters persist to PlayerPrefs and broadcast the new values. When coins are short, a
 * "StoreNoCoin" message is broadcast, which StoreUIScript handles by showing its no-coin popup.
 */
using I2.Loc;
using UnityEngine;
using UnityEngine.UI;

public class RematchScreenUIScript : MonoBehaviour
{
    /// <summary>
    /// Element i belongs to pack i + 1 in all three arrays. OnEnable and Start read indexes 0 to 4,
    /// so each array needs five assigned elements in the inspector, or those calls throw.
    /// </summary>
    public Button[] rematchGetBtn = new Button[5];
    public Text[] rematchValueText = new Text[5];
    public Text[] rematchCoinsText = new Text[5];
    /// <summary>
    /// OnEnable runs on every activation, and StoreUIScript.loadScreen switches this screen on and
    /// off with SetActive, so the texts are reread from DynamicStoreConstants each time the tab
    /// opens.
    /// </summary>
    void OnEnable()
    {
        rematchValueText[0].text = DynamicStoreConstants.rematch1Value.ToString();
        rematchValueText[1].text = DynamicStoreConstants.rematch2Value.ToString();
        rematchValueText[2].text = DynamicStoreConstants.rematch3Value.ToString();
        rematchValueText[3].text = DynamicStoreConstants.rematch4Value.ToString();
        rematchValueText[4].text = DynamicStoreConstants.rematch5Value.ToString();

        rematchCoinsText[0].text = DynamicStoreConstants.rematch1Coins.ToString();
        rematchCoinsText[1].text = DynamicStoreConstants.rematch2Coins.ToString();
        rematchCoinsText[2].text = DynamicStoreConstants.rematch3Coins.ToString();
        rematchCoinsText[3].text = DynamicStoreConstants.rematch4Coins.ToString();
        rematchCoinsText[4].text = DynamicStoreConstants.rematch5Coins.ToString();
    }
    /// <summary>
    /// Start runs only once per component, so each button gets a single listener; each delegate
    /// passes a fixed pack number equal to its array index plus one.
    /// </summary>
    void Start()
    {
        rematchGetBtn[0].onClick.AddListener(delegate () {
            rematchHandler(1);
        });
        rematchGetBtn[1].onClick.AddListener(delegate () {
            rematchHandler(2);
        });
        rematchGetBtn[2].onClick.AddListener(delegate () {
            rematchHandler(3);
        });
        rematchGetBtn[3].onClick.AddListener(delegate () {
            rematchHandler(4);
        });
        rematchGetBtn[4].onClick.AddListener(delegate () {
            rematchHandler(5);
        });
    }

    /// <summary>
    /// Buys rematch pack packNumber (1 to 5). Any other value logs the cumulative event and nothing else.
    /// Every tap counts toward the cumulative event, whether or not the purchase succeeds.
    /// </summary>
    void rematchHandler(int packNumber)
    {
        GAHelper.LogEvent("Rematches Cumulative");
        switch (packNumber)
        {
            case 1:
                GAHelper.LogEvent("Get Rematch Pack 1 - " +DynamicStoreConstants.rematch1Value.ToString() + " Rematches","Tapped");
                // The test is greater than or equal, so an exact balance buys the pack: with
                // coinBalance 100 and rematch1Coins 100 the purchase goes through and the balance
                // becomes 0.
                if (StoreConstants.coinBalance >= DynamicStoreConstants.rematch1Coins)
                {
                    // Both events use the same name and differ only in their parameter: the first
                    // carries matches played, the second the coins spent.
                    GAHelper.LogEvent(string.Format("Buy Rematches-Pack {0}-{1}", 1, GameConstants.GetEarnedBoughtStr(DynamicStoreConstants.rematch1Coins)), "GamePlays", CareerStatsScript.matchesPlayed.ToString(),1);
                    GAHelper.LogEvent(string.Format("Buy Rematches-Pack {0}-{1}", 1, GameConstants.GetEarnedBoughtStr(DynamicStoreConstants.rematch1Coins)), "Coins Used", DynamicStoreConstants.rematch1Coins.ToString(), 1);
                    // EarnedCoins is reduced only when it covers the whole price, and otherwise it
                    // stays as it is: with EarnedCoins 30 and a price of 50, EarnedCoins stays 30
                    // while coinBalance still drops by 50.
                    if (GameConstants.EarnedCoins >= DynamicStoreConstants.rematch1Coins)
                    {
                        GameConstants.EarnedCoins -= DynamicStoreConstants.rematch1Coins;
                    }
                    // This raises rematchesBalance, so the setter's rematchUsed count, which fires
                    // only on a decrease, is not touched; the setter still saves and broadcasts
                    // REMATCH_BALANCE.
                    StoreConstants.rematchesBalance += DynamicStoreConstants.rematch1Value;
                    // The check above guarantees the balance is at least the price, so the result
                    // is never negative and the setter's clamp to zero does not come into play;
                    // the setter broadcasts COIN_BALANCE with the new and old values.
                    StoreConstants.coinBalance -= DynamicStoreConstants.rematch1Coins;
                }
                else
                {
                    // StoreUIScript registers loadNoCoin for this message in its OnEnable, and
                    // that listener only activates noCoinPopup, ignoring the "CoinScreen"
                    // argument.
                    Messenger.Broadcast("StoreNoCoin", "CoinScreen");
                    GAHelper.LogEvent("Not Enough Coins - Rematch", "Pack Name", "Pack 1 - Coins "+DynamicStoreConstants.rematch1Coins, 1);
                }
                break;
            // Cases 2 to 5 repeat case 1 with their own rematchNValue and rematchNCoins constants,
            // so any change to the purchase steps has to be made in all five cases.
            case 2:
                GAHelper.LogEvent("Get Rematch Pack 2 - " + DynamicStoreConstants.rematch2Value.ToString() + " Rematches", "Tapped");
                if (StoreConstants.coinBalance >= DynamicStoreConstants.rematch2Coins)
                {
                    GAHelper.LogEvent(string.Format("Buy Rematches-Pack {0}-{1}", 2, GameConstants.GetEarnedBoughtStr(DynamicStoreConstants.rematch2Coins)), "GamePlays", CareerStatsScript.matchesPlayed.ToString(), 1);
                    GAHelper.LogEvent(string.Format("Buy Rematches-Pack {0}-{1}", 2, GameConstants.GetEarnedBoughtStr(DynamicStoreConstants.rematch2Coins)), "Coins Used", DynamicStoreConstants.rematch2Coins.ToString(), 1);
                    if (GameConstants.EarnedCoins >= DynamicStoreConstants.rematch2Coins)
                    {
                        GameConstants.EarnedCoins -= DynamicStoreConstants.rematch2Coins;
                    }
                    StoreConstants.rematchesBalance += DynamicStoreConstants.rematch2Value;
                    StoreConstants.coinBalance -= DynamicStoreConstants.rematch2Coins;
                }
                else
                {
                    Messenger.Broadcast("StoreNoCoin", "CoinScreen");
                    GAHelper.LogEvent("Not Enough Coins - Rematch", "Pack Name", "Pack 2 - Coins "+DynamicStoreConstants.rematch2Coins, 1);
                }
                break;
            case 3:
                GAHelper.LogEvent("Get Rematch Pack 3 - " + DynamicStoreConstants.rematch3Value.ToString() + " Rematches", "Tapped");
                if (StoreConstants.coinBalance >= DynamicStoreConstants.rematch3Coins)
                {
                    GAHelper.LogEvent(string.Format("Buy Rematches-Pack {0}-{1}", 3, GameConstants.GetEarnedBoughtStr(DynamicStoreConstants.rematch3Coins)), "GamePlays", CareerStatsScript.matchesPlayed.ToString(), 1);
                    GAHelper.LogEvent(string.Format("Buy Rematches-Pack {0}-{1}", 3, GameConstants.GetEarnedBoughtStr(DynamicStoreConstants.rematch3Coins)), "Coins Used", DynamicStoreConstants.rematch3Coins.ToString(), 1);
                    if (GameConstants.EarnedCoins >= DynamicStoreConstants.rematch3Coins)
                    {
                        GameConstants.EarnedCoins -= DynamicStoreConstants.rematch3Coins;
                    }
                    StoreConstants.rematchesBalance += DynamicStoreConstants.rematch3Value;
                    StoreConstants.coinBalance -= DynamicStoreConstants.rematch3Coins;
                }
                else
                {
                    Messenger.Broadcast("StoreNoCoin", "CoinScreen");
                    GAHelper.LogEvent("Not Enough Coins - Rematch", "Pack Name", "Pack 3 - Coins "+DynamicStoreConstants.rematch3Coins, 1);
                }
                break;
            case 4:
                GAHelper.LogEvent("Get Rematch Pack 4 - " + DynamicStoreConstants.rematch4Value.ToString() + " Rematches", "Tapped");
                if (StoreConstants.coinBalance >= DynamicStoreConstants.rematch4Coins)
                {
                    GAHelper.LogEvent(string.Format("Buy Rematches-Pack {0}-{1}", 4, GameConstants.GetEarnedBoughtStr(DynamicStoreConstants.rematch4Coins)), "GamePlays", CareerStatsScript.matchesPlayed.ToString(), 1);
                    GAHelper.LogEvent(string.Format("Buy Rematches-Pack {0}-{1}", 4, GameConstants.GetEarnedBoughtStr(DynamicStoreConstants.rematch4Coins)), "Coins Used", DynamicStoreConstants.rematch4Coins.ToString(), 1);
                    if (GameConstants.EarnedCoins >= DynamicStoreConstants.rematch4Coins)
                    {
                        GameConstants.EarnedCoins -= DynamicStoreConstants.rematch4Coins;
                    }
                    StoreConstants.rematchesBalance += DynamicStoreConstants.rematch4Value;
                    StoreConstants.coinBalance -= DynamicStoreConstants.rematch4Coins;
                }
                else
                {
                    Messenger.Broadcast("StoreNoCoin", "CoinScreen");
                    GAHelper.LogEvent("Not Enough Coins - Rematch", "Pack Name", "Pack 4 - Coins "+DynamicStoreConstants.rematch4Coins, 1);
                }
                break;
            case 5:
                GAHelper.LogEvent("Get Rematch Pack 5 - " + DynamicStoreConstants.rematch5Value.ToString() + " Rematches", "Tapped");
                if (StoreConstants.coinBalance >= DynamicStoreConstants.rematch5Coins)
                {
                    GAHelper.LogEvent(string.Format("Buy Rematches-Pack {0}-{1}", 5, GameConstants.GetEarnedBoughtStr(DynamicStoreConstants.rematch5Coins)), "GamePlays", CareerStatsScript.matchesPlayed.ToString(), 1);
                    GAHelper.LogEvent(string.Format("Buy Rematches-Pack {0}-{1}", 5, GameConstants.GetEarnedBoughtStr(DynamicStoreConstants.rematch5Coins)), "Coins Used", DynamicStoreConstants.rematch5Coins.ToString(), 1);
                    if (GameConstants.EarnedCoins >= DynamicStoreConstants.rematch5Coins)
                    {
                        GameConstants.EarnedCoins -= DynamicStoreConstants.rematch5Coins;
                    }
                    StoreConstants.rematchesBalance += DynamicStoreConstants.rematch5Value;
                    StoreConstants.coinBalance -= DynamicStoreConstants.rematch5Coins;
                }
                else
                {
                    Messenger.Broadcast("StoreNoCoin", "CoinScreen");
                    GAHelper.LogEvent("Not Enough Coins - Rematch", "Pack Name", "Pack 5 - Coins "+DynamicStoreConstants.rematch5Coins, 1);
                }
                break;
        }
    }
}
