/*
 * Static properties keep the player's coins, rematches and item states in PlayerPrefs and call
 * Save after every write, so each change is on disk at once. The coinBalance and rematchesBalance
 * setters broadcast through Messenger so listening screens can update. The rematchesBalance setter
 * also feeds rematchUsed, whose setter raises achievement flags. The item properties use keys of
 * the form kind + number + "Status", the same strings that StoreUnlockerScript and the screen
 * scripts build, so a renamed key here must change there too.
 */
using UnityEngine;

/// <summary>
/// THIS IS THE CLASS FOR STORING ALL DATA RELATED TO COINS AND REMATCHES
/// FROM THE BEGINNING
/// </summary>
public class StoreConstants
{
    public static int rematchUsed
    {
        get
        {
            // A missing key reads as 0 uses.
            return PlayerPrefs.GetInt("rematchUsed", 0);
        }
        set
        {
            // A value from 20 to 50 sets the flag named for 20 rematches, and 50 or more sets the
            // 50 flag; a value of exactly 50 sets both. The flags are only ever set to true here,
            // never cleared.
            if(value >= 20 && value <= 50)
            {
                AchievementsScript.is20RematchesUsedCompleted = true;
            }
            if(value >= 50)
            {
                AchievementsScript.is50RematchesUsedCompleted = true;
            }
            PlayerPrefs.SetInt("rematchUsed", value);
            PlayerPrefs.Save();

        }
    }


    public static int coinBalance
    {
        get
        {
            // GetInt without a default returns 0 when the key has never been written, so a fresh
            // install starts with no coins.
            return PlayerPrefs.GetInt("coinBalance");
        }
        set
        {
            // The old value is read before the write so the broadcast can carry both the new and
            // the previous balance.
            int oldBalance = PlayerPrefs.GetInt("coinBalance");
            Debug.Log("COIN VALUE BEFORE" + oldBalance);
            // Negative values are clamped: setting -20 stores 0 and broadcasts 0 along with the
            // old balance.
            if (value < 0)
                value = 0;
            PlayerPrefs.SetInt("coinBalance", value);
            PlayerPrefs.Save();
            Messenger.Broadcast(MessengerTerms.COIN_BALANCE, value, oldBalance);
        }
    }


    /// <summary>
    /// Balance of rematches aka the number of rematches available
    /// </summary>
    /// <value>The rematches balance.</value>
    public static int rematchesBalance
    {
        get
        {
            return PlayerPrefs.GetInt("rematchesBalance");
        }
        set
        {
            // Any decrease counts as exactly one use, whatever its size: going from 5 to 2 raises
            // rematchUsed by one. Increases and unchanged values count nothing. rematchUsed is
            // updated before the new balance is saved.
            if(value<PlayerPrefs.GetInt("rematchesBalance"))
            {
                rematchUsed++;
            }
            PlayerPrefs.SetInt("rematchesBalance", value);
            PlayerPrefs.Save();
            // The balance is sent as a string, unlike the two ints of the coin broadcast, so
            // listeners must register with a matching signature.
            Messenger.Broadcast(MessengerTerms.REMATCH_BALANCE, value.ToString());
        }
    }

    /*Bats*/
    public static int Bat1Status
    {
        get
        {
            // The default is 2, so the first bat reads as equipped before its key has ever been
            // written.
            return PlayerPrefs.GetInt("Bat1Status", 2);
        }

        set
        {
            PlayerPrefs.SetInt("Bat1Status", value);
            PlayerPrefs.Save();
        }
    }

    public static int Bat2Status
    {
        get
        {
            // Bats 2 to 6 default to 0 and read as not owned until something writes their key.
            return PlayerPrefs.GetInt("Bat2Status", 0);
        }

        set
        {
            PlayerPrefs.SetInt("Bat2Status", value);
            PlayerPrefs.Save();
        }
    }

    public static int Bat3Status
    {
        get
        {
            return PlayerPrefs.GetInt("Bat3Status", 0);
        }

        set
        {
            PlayerPrefs.SetInt("Bat3Status", value);
            PlayerPrefs.Save();
        }
    }

    public static int Bat4Status
    {
        get
        {
            return PlayerPrefs.GetInt("Bat4Status", 0);
        }

        set
        {
            PlayerPrefs.SetInt("Bat4Status", value);
            PlayerPrefs.Save();
        }
    }

    public static int Bat5Status
    {
        get
        {
            return PlayerPrefs.GetInt("Bat5Status", 0);
        }

        set
        {
            PlayerPrefs.SetInt("Bat5Status", value);
            PlayerPrefs.Save();
        }
    }

    public static int Bat6Status
    {
        get
        {
            return PlayerPrefs.GetInt("Bat6Status", 0);
        }

        set
        {
            PlayerPrefs.SetInt("Bat6Status", value);
            PlayerPrefs.Save();
        }
    }

    /*Balls*/
    public static int Ball1Status
    {
        get
        {
            // Unlike Bat1Status, Ball1Status defaults to 0, and so does Stumps1Status.
            return PlayerPrefs.GetInt("Ball1Status", 0);
        }
        set
        {
            PlayerPrefs.SetInt("Ball1Status", value);
            PlayerPrefs.Save();
        }
    }

    public static int Ball2Status
    {
        get
        {
            return PlayerPrefs.GetInt("Ball2Status", 0);
        }

        set
        {
            PlayerPrefs.SetInt("Ball2Status", value);
            PlayerPrefs.Save();
        }
    }

    public static int Ball3Status
    {
        get
        {
            return PlayerPrefs.GetInt("Ball3Status", 0);
        }

        set
        {
            PlayerPrefs.SetInt("Ball3Status", value);
            PlayerPrefs.Save();
        }
    }

    public static int Ball4Status
    {
        get
        {
            return PlayerPrefs.GetInt("Ball4Status", 0);
        }

        set
        {
            PlayerPrefs.SetInt("Ball4Status", value);
            PlayerPrefs.Save();
        }
    }

    public static int Ball5Status
    {
        get
        {
            return PlayerPrefs.GetInt("Ball5Status", 0);
        }

        set
        {
            PlayerPrefs.SetInt("Ball5Status", value);
            PlayerPrefs.Save();
        }
    }

    /*Stumps*/
    public static int Stumps1Status
    {
        get
        {
            return PlayerPrefs.GetInt("Stumps1Status", 0);
        }
        set
        {
            PlayerPrefs.SetInt("Stumps1Status", value);
            PlayerPrefs.Save();
        }
    }

    public static int Stumps2Status
    {
        get
        {
            return PlayerPrefs.GetInt("Stumps2Status", 0);
        }

        set
        {
            PlayerPrefs.SetInt("Stumps2Status", value);
            PlayerPrefs.Save();
        }
    }

    public static int Stumps3Status
    {
        get
        {
            return PlayerPrefs.GetInt("Stumps3Status", 0);
        }

        set
        {
            PlayerPrefs.SetInt("Stumps3Status", value);
            PlayerPrefs.Save();
        }
    }

    public static int Stumps4Status
    {
        get
        {
            return PlayerPrefs.GetInt("Stumps4Status", 0);
        }

        set
        {
            PlayerPrefs.SetInt("Stumps4Status", value);
            PlayerPrefs.Save();
        }
    }
}
