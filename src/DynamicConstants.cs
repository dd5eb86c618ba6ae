/*
 * Keeps the game's server-tunable settings as static properties backed by Unity's PlayerPrefs, so
 * each read goes to the persistent key-value store and values survive restarts. When no key exists
 * yet, each getter supplies a default: a fixed number, an empty string for most content addresses,
 * -1 for content version numbers, or the text of a bundled Resources asset for the JSON tables.
 * Most setters call PlayerPrefs.Save right after writing, so the new value is flushed to disk at
 * once. The class holds no state of its own apart from the dailyRewards array.
 */
using UnityEngine;

using Prime31;

public class DynamicConstants
{
    #region SERVER CONSTANTS

    /// <summary>
    /// The default of 500 applies until a value is stored. The key string must not change, or
    /// values saved earlier stop being read.
    /// </summary>
    public static int hireUmpireAmount
    {
        get { return PlayerPrefs.GetInt("hireUmpireAmount",500); }
        set { PlayerPrefs.SetInt("hireUmpireAmount", value);
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// The default 24*3600 evaluates to 86400 until a value is stored.
    /// </summary>
    public static int localPNSTiming{
        get { return PlayerPrefs.GetInt("localPNSTiming", 24*3600); }
        set { PlayerPrefs.SetInt("localPNSTiming", value);
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// The default is 10, and firstTimeSpinAwarded below defaults to 1. Both are read from
    /// PlayerPrefs on every access rather than cached.
    /// </summary>
    public static int firstTimeRematchAwarded
    {
        get { return PlayerPrefs.GetInt("firstTimeRematchAwarded", 10); }
        set { PlayerPrefs.SetInt("firstTimeRematchAwarded", value);
            PlayerPrefs.Save();
        }
    }

    public static int firstTimeSpinAwarded
    {
        get { return PlayerPrefs.GetInt("firstTimeSpinAwarded", 1); }
        set { PlayerPrefs.SetInt("firstTimeSpinAwarded", value);
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// Content addresses default to the empty string, so callers see "" rather than null until an
    /// address is stored. link1 to link4 follow the same pattern.
    /// </summary>
    public static string opponenttargets_url
    {
        get { return PlayerPrefs.GetString("opponenttargets_url", ""); }
        set { PlayerPrefs.SetString("opponenttargets_url", value);
            PlayerPrefs.Save();
        }
    }
    public static string tour_economy_url
    {
        get { return PlayerPrefs.GetString("tour_economy_url", ""); }
        set { PlayerPrefs.SetString("tour_economy_url", value);
            PlayerPrefs.Save();
        }
    }
    public static string daily_challenges_url
    {
        get { return PlayerPrefs.GetString("daily_challenges_url", ""); }
        set { PlayerPrefs.SetString("daily_challenges_url", value);
            PlayerPrefs.Save();
        }
    }
    public static string teamnames_url
    {
        get { return PlayerPrefs.GetString("teamnames_url", ""); }
        set { PlayerPrefs.SetString("teamnames_url", value);
            PlayerPrefs.Save();
        }
    }
    public static string misc_values_url
    {
        get { return PlayerPrefs.GetString("misc_values_url", ""); }
        set { PlayerPrefs.SetString("misc_values_url", value);
            PlayerPrefs.Save();
        }
    }
    public static string playernames_url
    {
        get { return PlayerPrefs.GetString("playernames_url", ""); }
        set { PlayerPrefs.SetString("playernames_url", value);
            PlayerPrefs.Save();
        }
    }
    public static string store_url
    {
        get { return PlayerPrefs.GetString("store_url", ""); }
        set { PlayerPrefs.SetString("store_url", value);
            PlayerPrefs.Save();
        }
    }

    public static string link1
    {
        get { return PlayerPrefs.GetString("link1", ""); }
        set { PlayerPrefs.SetString("link1", value);
            PlayerPrefs.Save();
        }
    }

    public static string link2
    {
        get { return PlayerPrefs.GetString("link2", ""); }
        set { PlayerPrefs.SetString("link2", value);
            PlayerPrefs.Save();
        }
    }

    public static string link3
    {
        get { return PlayerPrefs.GetString("link3", ""); }
        set { PlayerPrefs.SetString("link3", value);
            PlayerPrefs.Save();
        }
    }

    public static string link4
    {
        get { return PlayerPrefs.GetString("link4", ""); }
        set { PlayerPrefs.SetString("link4", value);
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// Each dynamicVersion_ getter returns -1 until its key is written, so -1 marks an absent value
    /// as long as stored versions are never negative.
    /// </summary>
    public static int dynamicVersion_opponenttargets
    {
        get { return PlayerPrefs.GetInt("dynamicVersion_opponenttargets", -1); }
        set { PlayerPrefs.SetInt("dynamicVersion_opponenttargets", value);
            PlayerPrefs.Save();
        }
    }

    public static int dynamicVersion_store
    {
        get { return PlayerPrefs.GetInt("dynamicVersion_store", -1); }
        set { PlayerPrefs.SetInt("dynamicVersion_store", value);
            PlayerPrefs.Save();
        }
    }

    public static int dynamicVersion_playernames
    {
        get { return PlayerPrefs.GetInt("dynamicVersion_playernames", -1); }
        set { PlayerPrefs.SetInt("dynamicVersion_playernames", value);
            PlayerPrefs.Save();
        }
    }

    public static int dynamicVersion_misc_values
    {
        get { return PlayerPrefs.GetInt("dynamicVersion_misc_values", -1); }
        set { PlayerPrefs.SetInt("dynamicVersion_misc_values", value);
            PlayerPrefs.Save();
        }
    }

    public static int dynamicVersion_teamnames
    {
        get { return PlayerPrefs.GetInt("dynamicVersion_teamnames", -1); }
        set { PlayerPrefs.SetInt("dynamicVersion_teamnames", value);
            PlayerPrefs.Save();
        }
    }

    public static int dynamicVersion_tour_economy
    {
        get { return PlayerPrefs.GetInt("dynamicVersion_tour_economy", -1); }
        set { PlayerPrefs.SetInt("dynamicVersion_tour_economy", value);
            PlayerPrefs.Save();
        }
    }

    public static int dynamicVersion_daily_challenges
    {
        get { return PlayerPrefs.GetInt("dynamicVersion_daily_challenges", -1); }
        set { PlayerPrefs.SetInt("dynamicVersion_daily_challenges", value);
            PlayerPrefs.Save();
        }
    }

    // TOURNAMENT UNLOCK COINS
    public static int[] TournamentUnlockCoins
    {
        get
        {
            // No default is passed, so the result before any write is whatever PlayerPrefsX
            // returns for a missing key.
            return PlayerPrefsX.GetIntArray("TournamentUnlockCoins");
        }
        set
        {
            // Nothing calls PlayerPrefs.Save after this write, so the array reaches disk on the
            // next save made elsewhere or when Unity quits the application.
            PlayerPrefsX.SetIntArray("TournamentUnlockCoins", value);
        }
    }

    public static string TournamentUnlockCoinsJSON
    {
        get
        {
            // The fallback is an ordinary argument, so C# evaluates it on every read: the bundled
            // gc_tournament_unlock_coins asset is loaded even when a stored string exists. If that
            // asset is missing, Resources.Load returns null and reading .text throws a
            // NullReferenceException.
            return PlayerPrefs.GetString("TournamentUnlockCoinsJSON", ((TextAsset)Resources.Load("gc_tournament_unlock_coins", typeof(TextAsset))).text);
        }
        set
        {
            // There is no PlayerPrefs.Save here, so the string is persisted by a later save or on
            // quit.
            PlayerPrefs.SetString("TournamentUnlockCoinsJSON", value);
        }
    }

    // TOURNAMENT MATCH TARGET RANGES 
    public static string TournamentMatchTargetRangesJSON
    {
        get
        {
            // This follows the same pattern, with the gc_tournament_match_target_ranges asset
            // loaded on each read. That asset must exist for the getter to succeed.
            return PlayerPrefs.GetString("TournamentMatchTargetRangesJSON", ((TextAsset)Resources.Load("gc_tournament_match_target_ranges", typeof(TextAsset))).text);
        }
        set
        {
            PlayerPrefs.SetString("TournamentMatchTargetRangesJSON", value);
        }
    }

    public static string tournament_unlock_coins_url
    {
        // Unlike the other content addresses, this one and tournament_match_target_ranges_url fall
        // back to a built-in absolute address instead of an empty string.
        get { return PlayerPrefs.GetString("tournament_unlock_coins_url", "http://www.gamestudio.example//dynamic_values//gully_cricket//tournament_unlock_coins.json"); }
        set { PlayerPrefs.SetString("tournament_unlock_coins_url", value);
            PlayerPrefs.Save();
        }
    }
    public static string tournament_match_target_ranges_url
    {
        get { return PlayerPrefs.GetString("tournament_match_target_ranges_url", "http://www.gamestudio.example//dynamic_values//gully_cricket//tournament_match_target_ranges.json"); }
        set { PlayerPrefs.SetString("tournament_match_target_ranges_url", value);
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// This is a plain static field, not backed by PlayerPrefs. It starts as null on each launch
    /// and holds only what code assigns during the session.
    /// </summary>
    public static int[] dailyRewards;

    public static string DailyRewardsJSON
    {
        get
        {
            // The bundled gc_daily_rewards text is loaded on every read as the fallback, and the
            // setter below does not call Save.
            return PlayerPrefs.GetString("DailyRewardsJSON", ((TextAsset)Resources.Load("gc_daily_rewards", typeof(TextAsset))).text);
        }
        set
        {
            PlayerPrefs.SetString("DailyRewardsJSON", value);
        }
    }

    public static float LatestVersion
    {
        // The value is stored under the key GC_LatestVersion, not the property name, with 1.8 as
        // the default. The setter leaves saving to a later PlayerPrefs.Save.
        get { return PlayerPrefs.GetFloat("GC_LatestVersion", 1.8f); }
        set
        {
            PlayerPrefs.SetFloat("GC_LatestVersion", value);
        }
    }

    #endregion SERVER CONSTANTS
}
