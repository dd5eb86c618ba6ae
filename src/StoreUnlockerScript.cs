using UnityEngine;

/// <summary>
/// THIS SCRIPT IS FOR UNLOCKING BUTTONS FROM MESSENGER
/// IT CATCHES A MESSAGE FROM OUR Messenger.Broadcast() function
/// </summary>
public class StoreUnlockerScript : MonoBehaviour
{

    /// <summary>
    /// add listeners to Messenger with names BUY_BAT , BUY_BALL , BUY_STUMPS
    /// </summary>
    void OnEnable()
    {
        // The item number in each message is 1-based among the buyable items; itemNumber maps to the
        // key index itemNumber + 1, because item 1 of each kind is not sold here.
        Messenger.AddListener<int>(MessengerTerms.BUY_BAT, unlockBats);
        Messenger.MarkAsPermanent(MessengerTerms.BUY_BAT);

        Messenger.AddListener<int>(MessengerTerms.BUY_BALL, unlockBalls);
        Messenger.MarkAsPermanent(MessengerTerms.BUY_BALL);

        Messenger.AddListener<int>(MessengerTerms.BUY_STUMPS, unlockStumps);
        Messenger.MarkAsPermanent(MessengerTerms.BUY_STUMPS);
    }

    /// <summary>
    /// Function runs when this script is disabled - MANDATORY
    /// </summary>
    void OnDisable()
    {
        Messenger.RemoveListener<int>(MessengerTerms.BUY_BAT, unlockBats);
        Messenger.RemoveListener<int>(MessengerTerms.BUY_BALL, unlockBalls);
        Messenger.RemoveListener<int>(MessengerTerms.BUY_STUMPS, unlockStumps);
    }

    /// <summary>
    /// This method uses <see cref="checkIfCanbePurchasedOrNot"/> after assigning
    /// the number of coins required and which object name it's PlayerPref
    /// We also send the name of the Bat for GA purpose
    /// </summary>
    /// <param name="itemNumber">Number.</param>
    void unlockBats(int itemNumber)
    {

        if (itemNumber == 1)
        {
            // For example, itemNumber 1 buys bat 2 at bat2Coins and sets "Bat2Status".
            checkIfCanbePurchasedOrNot(DynamicStoreConstants.bat2Coins, 1, "Bat", "DhobiBat");
        }
        if (itemNumber == 2)
        {
            checkIfCanbePurchasedOrNot(DynamicStoreConstants.bat3Coins, 2, "Bat", "MetalPipe");
        }
        if (itemNumber == 3)
        {
            checkIfCanbePurchasedOrNot(DynamicStoreConstants.bat4Coins, 3, "Bat", "PlasticBat");
        }
        if (itemNumber == 4)
        {
            checkIfCanbePurchasedOrNot(DynamicStoreConstants.bat5Coins, 4, "Bat", "Rookie");
        }
        if (itemNumber == 5)
        {
            checkIfCanbePurchasedOrNot(DynamicStoreConstants.bat6Coins, 5, "Bat", "SuperBat");
        }
    }
    /// <summary>
    /// This method uses <see cref="checkIfCanbePurchasedOrNot"/> after assigning
    /// the number of coins required and which object name it's PlayerPref
    /// We also send the name of the Ball for GA purpose
    /// </summary>
    /// <param name="itemNumber">Number.</param>
    void unlockBalls(int itemNumber)
    {
        if (itemNumber == 1)
        {
            checkIfCanbePurchasedOrNot(DynamicStoreConstants.ball2Coins, 1, "Ball", "Pattern");
        }
        if (itemNumber == 2)
        {
            checkIfCanbePurchasedOrNot(DynamicStoreConstants.ball3Coins, 2, "Ball", "SoftRubber");
        }
        if (itemNumber == 3)
        {
            checkIfCanbePurchasedOrNot(DynamicStoreConstants.ball4Coins, 3, "Ball", "HardRubber");
        }
        if (itemNumber == 4)
        {
            checkIfCanbePurchasedOrNot(DynamicStoreConstants.ball5Coins, 4, "Ball", "BestQuality");
        }

    }
    /// <summary>
    /// This method uses <see cref="checkIfCanbePurchasedOrNot"/> after assigning
    /// the number of coins required and which object name it's PlayerPref
    /// We also send the name of the Stumps for GA purpose
    /// </summary>
    /// <param name="itemNumber">Number.</param>
    void unlockStumps(int itemNumber)
    {
        if (itemNumber == 1)
        {
            checkIfCanbePurchasedOrNot(DynamicStoreConstants.stumps2Coins, 1, "Stumps", "Tyre");
        }
        if (itemNumber == 2)
        {
            checkIfCanbePurchasedOrNot(DynamicStoreConstants.stumps3Coins, 2, "Stumps", "Brick");
        }
        if (itemNumber == 3)
        {
            checkIfCanbePurchasedOrNot(DynamicStoreConstants.stumps4Coins, 3, "Stumps", "Carton");
        }
    }

    /// <summary>
    /// Check if canbe purchased or not.
    /// This method decides if the user can purchase an item or not based on the
    /// coin balance. If the balance covers the price the item is bought and equipped.
    /// string storeObject - the playerPrefs prefix of the item
    /// itemname - the name of the item for GA tracking
    /// </summary>
    /// <param name="requiredCoins">Required coins.</param>
    /// <param name="itemNumber">Number.</param>
    /// <param name="storeObject">Store object.</param>
    /// <param name="itemname">Itemname.</param>
    void checkIfCanbePurchasedOrNot(int requiredCoins, int itemNumber, string storeObject , string itemname)
    {
        if (StoreConstants.coinBalance >= requiredCoins)
        {
            // Every item of this kind that is equipped is first set back to owned, so only the
            // bought item ends up equipped. The loop runs to 6 for every kind; keys that do not
            // exist read as 0 and are left alone.
            for (int i = 1; i <= 6; i++)
            {
                if (PlayerPrefs.GetInt(storeObject + i + "Status") == 2)
                {
                    PlayerPrefs.SetInt(storeObject + i + "Status", 1);
                }
            }
            Debug.Log("INSIDE CHECK");
            // The bought item is equipped right away (status 2), not just owned.
            PlayerPrefs.SetInt(storeObject + (itemNumber + 1).ToString() + "Status", 2);
            GAHelper.LogEvent(string.Format("Buy {0} {1}-{2}", storeObject, itemname, GameConstants.GetEarnedBoughtStr(requiredCoins)), "Gameplays", CareerStatsScript.matchesPlayed.ToString(), 1);
            GAHelper.LogEvent(string.Format("Buy {0} {1}-{2}", storeObject, itemname, GameConstants.GetEarnedBoughtStr(requiredCoins)), "Coins Used", requiredCoins.ToString(), 1);
            // coinBalance is always charged. EarnedCoins is charged only if it covers the full
            // price, the same rule the rematch store uses.
            StoreConstants.coinBalance -= requiredCoins;

            if (requiredCoins <= GameConstants.EarnedCoins)
            {
                GameConstants.EarnedCoins -= requiredCoins;
            }
            // Tells the open screens to rebuild their buttons so the new owned and equipped states
            // show.
            Messenger.Broadcast(MessengerTerms.REFRESH_STORE, string.Empty);

            // itemNumber 5 is bat 6, the last bat in this list.
            if(storeObject == "Bat" && itemNumber == 5)
            {
                AchievementsScript.isCostliestBatPurchasedAchieved = true;
            }
            GAHelper.LogEvent(storeObject + " Cumulative");
        }
        else
        {
            Messenger.Broadcast("StoreNoCoin", "CoinScreen");
            // Reads the item's four, six and coin requirements from lower-case keys such as
            // "bat2Fours" for the analytics label; unset keys read as 0.
            string itemNameLog = itemname + " - " + PlayerPrefs.GetInt(storeObject.ToLower() + (itemNumber + 1).ToString() + "Fours") + " - " + PlayerPrefs.GetInt(storeObject.ToLower() + (itemNumber + 1).ToString() + "Sixes") + " - " + PlayerPrefs.GetInt(storeObject.ToLower() + (itemNumber + 1).ToString() + "Coins");
            GAHelper.LogEvent("Not Enough Coins " + storeObject , "Condtions", itemNameLog, 1);
        }
    }
}
