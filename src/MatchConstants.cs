/*
 * Holds match and progress state for a cricket game, split into two kinds of storage. The plain
 * static fields keep per-session values in memory only. Each static property is a thin wrapper
 * that reads a PlayerPrefs or PlayerPrefsX key on every get and writes that key on every set, with
 * a default returned while the key is unset. Most counters and flags call PlayerPrefs.Save in
 * their setter, while the name, array, custom-name and girl setters do not. getCurrentTournament
 * turns the current mode held in GameConstants into a short label such as "Gully2", or null when
 * no branch matches.
 */
using UnityEngine;

/// <summary>
/// Every member is static even though the class derives from MonoBehaviour, so callers use the
/// class name directly and no instance in a scene is needed to read or write any of this state.
/// </summary>
public class MatchConstants : MonoBehaviour
{
    /// <summary>
    /// The fields from here to showScoreBoard are plain statics, not PlayerPrefs keys. They take
    /// these initial values at each launch, are shared by every caller during the session, and are
    /// lost on exit unless other code copies them somewhere.
    /// </summary>
    public static int arcadeModeRuns=0;
    public static bool isCurrentMatchWin=false;
    public static bool isFinalWin=false;
    /// <summary>
    /// The three string fields have no initializer, so they stay null until some caller assigns
    /// them. Readers should expect null before a match has been set up.
    /// </summary>
    public static string currentOpponentTeam;
    public static string nextOpponentTeam;
    public static string selectedVenue;
    public static bool showScoreBoard = false; 
    /// <summary>
    /// The value lives only in PlayerPrefs, so the getter reads storage on every access and returns
    /// 0 while the key has never been written. The setter calls Save straight after SetInt, so the
    /// new value is on disk even if the app is killed right afterwards.
    /// </summary>
    public static int gullykaRajaNotification
    {
        get
        {
            return PlayerPrefs.GetInt("gullykaRajaNotification", 0);
        }
        set
        {
            PlayerPrefs.SetInt("gullykaRajaNotification", value);
            PlayerPrefs.Save();
        }
    }
    /// <summary>
    /// Reads and writes through PlayerPrefsX rather than PlayerPrefs. It defaults to false, and the
    /// setter has no Save call, so the write reaches disk only when PlayerPrefs is next saved.
    /// </summary>
    public static bool isCustomNameScreenShown
    {
        get { return PlayerPrefsX.GetBool("isCustomNameScreenShown", false); }
        set { PlayerPrefsX.SetBool("isCustomNameScreenShown", value); }
    }

    /// <summary>
    /// Uses a nested default. A name stored under "player1Name" wins; otherwise the getter returns
    /// whatever is stored under the PlayerPrefTerms.STANDARD_PLAYER_NAME key. The inner lookup runs
    /// on every get, even when the outer key exists.
    /// </summary>
    public static string player1Name
    {
        get { return PlayerPrefs.GetString("player1Name", PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_NAME)); }
        set { PlayerPrefs.SetString("player1Name", value); }
    }
    /// <summary>
    /// Slots 2 to 6 fall back to fixed literal names. Reading never stores the default, so the key
    /// stays absent until the setter runs. Like player1Name, these setters do not call Save.
    /// </summary>
    public static string player2Name
    {
        get { return PlayerPrefs.GetString("player2Name", "Bantu"); }
        set { PlayerPrefs.SetString("player2Name", value); }
    }
    public static string player3Name
    {
        get { return PlayerPrefs.GetString("player3Name", "Raju"); }
        set { PlayerPrefs.SetString("player3Name", value); }
    }
    public static string player4Name
    {
        get { return PlayerPrefs.GetString("player4Name", "Bittu"); }
        set { PlayerPrefs.SetString("player4Name", value); }
    }
    public static string player5Name
    {
        get { return PlayerPrefs.GetString("player5Name", "Pinky"); }
        set { PlayerPrefs.SetString("player5Name", value); }
    }
    public static string player6Name
    {
        get { return PlayerPrefs.GetString("player6Name", "Birju"); }
        set { PlayerPrefs.SetString("player6Name", value); }
    }

    /// <summary>
    /// Each of these array properties maps to its own PlayerPrefsX key. No fallback array is
    /// passed, so for a key that was never written the caller gets whatever
    /// PlayerPrefsX.GetStringArray returns on its own. The setters do not call Save.
    /// </summary>
    public static string[] Tour1Names
    {
        get { return PlayerPrefsX.GetStringArray("Tour1Names"); }
        set { PlayerPrefsX.SetStringArray("Tour1Names", value); }
    }

    public static string[] Tour2Names
    {
        get { return PlayerPrefsX.GetStringArray("Tour2Names"); }
        set { PlayerPrefsX.SetStringArray("Tour2Names", value); }
    }

    public static string[] Tour3Names
    {
        get { return PlayerPrefsX.GetStringArray("Tour3Names"); }
        set { PlayerPrefsX.SetStringArray("Tour3Names", value); }
    }

    public static string[] Tour4Names
    {
        get { return PlayerPrefsX.GetStringArray("Tour4Names"); }
        set { PlayerPrefsX.SetStringArray("Tour4Names", value); }
    }

    public static string[] Tour5Names
    {
        get { return PlayerPrefsX.GetStringArray("Tour5Names"); }
        set { PlayerPrefsX.SetStringArray("Tour5Names", value); }
    }

    public static string[] Tour6Names
    {
        get { return PlayerPrefsX.GetStringArray("Tour6Names"); }
        set { PlayerPrefsX.SetStringArray("Tour6Names", value); }
    }

    /// <summary>
    /// Gully1Names to Gully3Names follow the same pattern with their own keys. They are stored
    /// apart from the Tour arrays, so writing one never changes another.
    /// </summary>
    public static string[] Gully1Names
    {
        get { return PlayerPrefsX.GetStringArray("Gully1Names"); }
        set { PlayerPrefsX.SetStringArray("Gully1Names", value); }
    }

    public static string[] Gully2Names
    {
        get { return PlayerPrefsX.GetStringArray("Gully2Names"); }
        set { PlayerPrefsX.SetStringArray("Gully2Names", value); }
    }

    public static string[] Gully3Names
    {
        get { return PlayerPrefsX.GetStringArray("Gully3Names"); }
        set { PlayerPrefsX.SetStringArray("Gully3Names", value); }
    }

    /// <summary>
    /// Returns 3 while the key has never been written, and 0 is not the fallback here. The setter
    /// writes without calling Save.
    /// </summary>
    public static int girlID
    {
        get { return PlayerPrefs.GetInt("girlID", 3); }
        set { PlayerPrefs.SetInt("girlID", value); }
    }
    /// <summary>
    /// A PlayerPrefsX flag that is false until set. Its setter also skips the explicit Save.
    /// </summary>
    public static bool girlMoved
    {
        get { return PlayerPrefsX.GetBool("girlMoved", false); }
        set { PlayerPrefsX.SetBool("girlMoved", value); }
    }

    /// <summary>
    /// Every tournament slot from 1 to 6 and every gully slot from 1 to 3 has its own team-type
    /// key. Each reads 0 until written and is saved to disk as soon as it is set.
    /// </summary>
    public static int tournament1TeamType
    {
        get { return PlayerPrefs.GetInt("tournament1TeamType", 0); }
        set { PlayerPrefs.SetInt("tournament1TeamType", value); PlayerPrefs.Save(); }
    }
    public static int tournament2TeamType
    {
        get { return PlayerPrefs.GetInt("tournament2TeamType", 0); }
        set { PlayerPrefs.SetInt("tournament2TeamType", value); PlayerPrefs.Save(); }
    }
    public static int tournament3TeamType
    {
        get { return PlayerPrefs.GetInt("tournament3TeamType", 0); }
        set { PlayerPrefs.SetInt("tournament3TeamType", value); PlayerPrefs.Save(); }
    }
    public static int tournament4TeamType
    {
        get { return PlayerPrefs.GetInt("tournament4TeamType", 0); }
        set { PlayerPrefs.SetInt("tournament4TeamType", value); PlayerPrefs.Save(); }
    }
    public static int tournament5TeamType
    {
        get { return PlayerPrefs.GetInt("tournament5TeamType", 0); }
        set { PlayerPrefs.SetInt("tournament5TeamType", value); PlayerPrefs.Save(); }
    }
    public static int tournament6TeamType
    {
        get { return PlayerPrefs.GetInt("tournament6TeamType", 0); }
        set { PlayerPrefs.SetInt("tournament6TeamType", value); PlayerPrefs.Save(); }
    }
    /// <summary>
    /// The gully team-type keys match the tournament ones in shape, with their own names, default 0
    /// and an immediate Save.
    /// </summary>
    public static int gully1TeamType
    {
        get { return PlayerPrefs.GetInt("gully1TeamType", 0); }
        set { PlayerPrefs.SetInt("gully1TeamType", value); PlayerPrefs.Save(); }
    }
    public static int gully2TeamType
    {
        get { return PlayerPrefs.GetInt("gully2TeamType", 0); }
        set { PlayerPrefs.SetInt("gully2TeamType", value); PlayerPrefs.Save(); }
    }
    public static int gully3TeamType
    {
        get { return PlayerPrefs.GetInt("gully3TeamType", 0); }
        set { PlayerPrefs.SetInt("gully3TeamType", value); PlayerPrefs.Save(); }
    }


    /// <summary>
    /// Match-number keys per tournament and gully slot. They start at 0 on a fresh save, and each
    /// assignment is written and saved at once. Since storage is read on every get, a read right
    /// after a set returns the new value.
    /// </summary>
    public static int tournament1MatchNumber
    {
        get { return PlayerPrefs.GetInt("tournament1MatchNumber", 0); }
        set { PlayerPrefs.SetInt("tournament1MatchNumber", value); PlayerPrefs.Save(); }
    }

    public static int tournament2MatchNumber
    {
        get { return PlayerPrefs.GetInt("tournament2MatchNumber", 0); }
        set { PlayerPrefs.SetInt("tournament2MatchNumber", value); PlayerPrefs.Save(); }
    }

    public static int tournament3MatchNumber
    {
        get { return PlayerPrefs.GetInt("tournament3MatchNumber", 0); }
        set { PlayerPrefs.SetInt("tournament3MatchNumber", value); PlayerPrefs.Save(); }
    }

    public static int tournament4MatchNumber
    {
        get { return PlayerPrefs.GetInt("tournament4MatchNumber", 0); }
        set { PlayerPrefs.SetInt("tournament4MatchNumber", value); PlayerPrefs.Save(); }
    }

    public static int tournament5MatchNumber
    {
        get { return PlayerPrefs.GetInt("tournament5MatchNumber", 0); }
        set { PlayerPrefs.SetInt("tournament5MatchNumber", value); PlayerPrefs.Save(); }
    }

    public static int tournament6MatchNumber
    {
        get { return PlayerPrefs.GetInt("tournament6MatchNumber", 0); }
        set { PlayerPrefs.SetInt("tournament6MatchNumber", value); PlayerPrefs.Save(); }
    }

    /// <summary>
    /// These gully match counters are independent of the tournament counters above. Changing
    /// gully1MatchNumber leaves tournament1MatchNumber untouched.
    /// </summary>
    public static int gully1MatchNumber
    {
        get { return PlayerPrefs.GetInt("gully1MatchNumber", 0); }
        set { PlayerPrefs.SetInt("gully1MatchNumber", value); PlayerPrefs.Save(); }
    }

    public static int gully2MatchNumber
    {
        get { return PlayerPrefs.GetInt("gully2MatchNumber", 0); }
        set { PlayerPrefs.SetInt("gully2MatchNumber", value); PlayerPrefs.Save(); }
    }

    public static int gully3MatchNumber
    {
        get { return PlayerPrefs.GetInt("gully3MatchNumber", 0); }
        set { PlayerPrefs.SetInt("gully3MatchNumber", value); PlayerPrefs.Save(); }
    }

    /// <summary>
    /// Status integers per slot, 0 when unset and saved on every set. The code does not limit the
    /// range of values stored here.
    /// </summary>
    public static int tournament1CurrentStatus
    {
        get { return PlayerPrefs.GetInt("tournament1CurrentStatus", 0); }
        set { PlayerPrefs.SetInt("tournament1CurrentStatus", value); PlayerPrefs.Save(); }
    }

    public static int tournament2CurrentStatus
    {
        get { return PlayerPrefs.GetInt("tournament2CurrentStatus", 0); }
        set { PlayerPrefs.SetInt("tournament2CurrentStatus", value); PlayerPrefs.Save(); }
    }

    public static int tournament3CurrentStatus
    {
        get { return PlayerPrefs.GetInt("tournament3CurrentStatus", 0); }
        set { PlayerPrefs.SetInt("tournament3CurrentStatus", value); PlayerPrefs.Save(); }
    }

    public static int tournament4CurrentStatus
    {
        get { return PlayerPrefs.GetInt("tournament4CurrentStatus", 0); }
        set { PlayerPrefs.SetInt("tournament4CurrentStatus", value); PlayerPrefs.Save(); }
    }

    public static int tournament5CurrentStatus
    {
        get { return PlayerPrefs.GetInt("tournament5CurrentStatus", 0); }
        set { PlayerPrefs.SetInt("tournament5CurrentStatus", value); PlayerPrefs.Save(); }
    }

    public static int tournament6CurrentStatus
    {
        get { return PlayerPrefs.GetInt("tournament6CurrentStatus", 0); }
        set { PlayerPrefs.SetInt("tournament6CurrentStatus", value); PlayerPrefs.Save(); }
    }

    /// <summary>
    /// Gully status keys follow the same read and save pattern as the tournament status keys.
    /// </summary>
    public static int gully1CurrentStatus
    {
        get { return PlayerPrefs.GetInt("gully1CurrentStatus", 0); }
        set { PlayerPrefs.SetInt("gully1CurrentStatus", value); PlayerPrefs.Save(); }
    }

    public static int gully2CurrentStatus
    {
        get { return PlayerPrefs.GetInt("gully2CurrentStatus", 0); }
        set { PlayerPrefs.SetInt("gully2CurrentStatus", value); PlayerPrefs.Save(); }
    }

    public static int gully3CurrentStatus
    {
        get { return PlayerPrefs.GetInt("gully3CurrentStatus", 0); }
        set { PlayerPrefs.SetInt("gully3CurrentStatus", value); PlayerPrefs.Save(); }
    }

    /// <summary>
    /// Round counters exist only for tournaments 1, 3, 4 and 6. Slots 2 and 5 and the gully slots
    /// have no round key in this class.
    /// </summary>
    public static int tournament1CurrentRound
    {
        get { return PlayerPrefs.GetInt("tournament1CurrentRound", 0); }
        set { PlayerPrefs.SetInt("tournament1CurrentRound", value); PlayerPrefs.Save(); }
    }

    public static int tournament3CurrentRound
    {
        get { return PlayerPrefs.GetInt("tournament3CurrentRound", 0); }
        set { PlayerPrefs.SetInt("tournament3CurrentRound", value); PlayerPrefs.Save(); }
    }

    public static int tournament4CurrentRound
    {
        get { return PlayerPrefs.GetInt("tournament4CurrentRound", 0); }
        set { PlayerPrefs.SetInt("tournament4CurrentRound", value); PlayerPrefs.Save(); }
    }

    public static int tournament6CurrentRound
    {
        get { return PlayerPrefs.GetInt("tournament6CurrentRound", 0); }
        set { PlayerPrefs.SetInt("tournament6CurrentRound", value); PlayerPrefs.Save(); }
    }


    /// <summary>
    /// Qualification flags default to true, so a save that never wrote them reads as qualified. A
    /// loss has to set the flag to false explicitly. Each setter writes through PlayerPrefsX and
    /// then calls PlayerPrefs.Save.
    /// </summary>
    public static bool hasQualifiedForTournament1SuperSix
    {
        get { return PlayerPrefsX.GetBool("hasQualifiedForTournament1SuperSix", true); } //0=lost,1=qualified
        set { PlayerPrefsX.SetBool("hasQualifiedForTournament1SuperSix", value); PlayerPrefs.Save(); }
    }

    /// <summary>
    /// Tournament 1 is one of only two slots with flags for all three stages (Super Six, Semis and
    /// Finals). Tournament 4 is the other.
    /// </summary>
    public static bool hasQualifiedForTournament1Semis
    {
        get { return PlayerPrefsX.GetBool("hasQualifiedForTournament1Semis", true); } //0=lost,1=qualified
        set { PlayerPrefsX.SetBool("hasQualifiedForTournament1Semis", value); PlayerPrefs.Save(); }
    }
    public static bool hasQualifiedForTournament1Finals
    {
        get { return PlayerPrefsX.GetBool("hasQualifiedForTournament1Finals", true); } //0=lost,1=qualified
        set { PlayerPrefsX.SetBool("hasQualifiedForTournament1Finals", value); PlayerPrefs.Save(); }
    }
    /// <summary>
    /// Tournament 3 has only Semis and Finals flags, with no Super Six key, and both default to
    /// true like the others.
    /// </summary>
    public static bool hasQualifiedForTournament3Semis
    {
        get { return PlayerPrefsX.GetBool("hasQualifiedForTournament3Semis", true); } //0=lost,1=qualified
        set { PlayerPrefsX.SetBool("hasQualifiedForTournament3Semis", value); PlayerPrefs.Save(); }
    }
    public static bool hasQualifiedForTournament3Finals
    {
        get { return PlayerPrefsX.GetBool("hasQualifiedForTournament3Finals", true); } //0=lost,1=qualified
        set { PlayerPrefsX.SetBool("hasQualifiedForTournament3Finals", value); PlayerPrefs.Save(); }
    }
    /// <summary>
    /// Tournament 4 has the same three-stage set as tournament 1, each flag defaulting to true.
    /// </summary>
    public static bool hasQualifiedForTournament4SuperSix
    {
        get { return PlayerPrefsX.GetBool("hasQualifiedForTournament4SuperSix", true); } //0=lost,1=qualified
        set { PlayerPrefsX.SetBool("hasQualifiedForTournament4SuperSix", value); PlayerPrefs.Save(); }
    }
    public static bool hasQualifiedForTournament4Semis
    {
        get { return PlayerPrefsX.GetBool("hasQualifiedForTournament4Semis", true); } //0=lost,1=qualified
        set { PlayerPrefsX.SetBool("hasQualifiedForTournament4Semis", value); PlayerPrefs.Save(); }
    }
    public static bool hasQualifiedForTournament4Finals
    {
        get { return PlayerPrefsX.GetBool("hasQualifiedForTournament4Finals", true); } //0=lost,1=qualified
        set { PlayerPrefsX.SetBool("hasQualifiedForTournament4Finals", value); PlayerPrefs.Save(); }
    }
    /// <summary>
    /// Tournament 6 has only Semis and Finals flags, like tournament 3.
    /// </summary>
    public static bool hasQualifiedForTournament6Semis
    {
        get { return PlayerPrefsX.GetBool("hasQualifiedForTournament6Semis", true); } //0=lost,1=qualified
        set { PlayerPrefsX.SetBool("hasQualifiedForTournament6Semis", value); PlayerPrefs.Save(); }
    }
    public static bool hasQualifiedForTournament6Finals
    {
        get { return PlayerPrefsX.GetBool("hasQualifiedForTournament6Finals", true); } //0=lost,1=qualified
        set { PlayerPrefsX.SetBool("hasQualifiedForTournament6Finals", value); PlayerPrefs.Save(); }
    }
    /// <summary>
    /// Unlike the qualification flags, the gully win flags default to false, so a fresh save reads
    /// as not yet won until a setter stores true.
    /// </summary>
    public static bool hasWonGully1
    {
        get { return PlayerPrefsX.GetBool("hasWonGully1", false); } //0=lost,1=won
        set { PlayerPrefsX.SetBool("hasWonGully1", value); PlayerPrefs.Save(); }
    }
    public static bool hasWonGully2
    {
        get { return PlayerPrefsX.GetBool("hasWonGully2", false); } //0=lost,1=won
        set { PlayerPrefsX.SetBool("hasWonGully2", value); PlayerPrefs.Save(); }
    }
    public static bool hasWonGully3
    {
        get { return PlayerPrefsX.GetBool("hasWonGully3", false); } //0=lost,1=won
        set { PlayerPrefsX.SetBool("hasWonGully3", value); PlayerPrefs.Save(); }
    }

    /// <summary>
    /// Opponent match-number keys per tournament and gully slot are kept apart from the player's
    /// own match numbers above. They read 0 until written and are saved on every set.
    /// </summary>
    public static int tournament1OpponentMatchNumber
    {
        get { return PlayerPrefs.GetInt("tournament1OpponentMatchNumber", 0); }
        set { PlayerPrefs.SetInt("tournament1OpponentMatchNumber", value); PlayerPrefs.Save(); }
    }

    public static int tournament2OpponentMatchNumber
    {
        get { return PlayerPrefs.GetInt("tournament2OpponentMatchNumber", 0); }
        set { PlayerPrefs.SetInt("tournament2OpponentMatchNumber", value); PlayerPrefs.Save(); }
    }

    public static int tournament3OpponentMatchNumber
    {
        get { return PlayerPrefs.GetInt("tournament3OpponentMatchNumber", 0); }
        set { PlayerPrefs.SetInt("tournament3OpponentMatchNumber", value); PlayerPrefs.Save(); }
    }

    public static int tournament4OpponentMatchNumber
    {
        get { return PlayerPrefs.GetInt("tournament4OpponentMatchNumber", 0); }
        set { PlayerPrefs.SetInt("tournament4OpponentMatchNumber", value); PlayerPrefs.Save(); }
    }

    public static int tournament5OpponentMatchNumber
    {
        get { return PlayerPrefs.GetInt("tournament5OpponentMatchNumber", 0); }
        set { PlayerPrefs.SetInt("tournament5OpponentMatchNumber", value); PlayerPrefs.Save(); }
    }

    public static int tournament6OpponentMatchNumber
    {
        get { return PlayerPrefs.GetInt("tournament6OpponentMatchNumber", 0); }
        set { PlayerPrefs.SetInt("tournament6OpponentMatchNumber", value); PlayerPrefs.Save(); }
    }

    /// <summary>
    /// Gully opponent counters use their own keys and default to 0 like the tournament ones.
    /// </summary>
    public static int gully1OpponentMatchNumber
    {
        get { return PlayerPrefs.GetInt("gully1OpponentMatchNumber", 0); }
        set { PlayerPrefs.SetInt("gully1OpponentMatchNumber", value); PlayerPrefs.Save(); }
    }

    public static int gully2OpponentMatchNumber
    {
        get { return PlayerPrefs.GetInt("gully2OpponentMatchNumber", 0); }
        set { PlayerPrefs.SetInt("gully2OpponentMatchNumber", value); PlayerPrefs.Save(); }
    }

    public static int gully3OpponentMatchNumber
    {
        get { return PlayerPrefs.GetInt("gully3OpponentMatchNumber", 0); }
        set { PlayerPrefs.SetInt("gully3OpponentMatchNumber", value); PlayerPrefs.Save(); }
    }

    /// <summary>
    /// Two separate persisted run values, one per arcade key named here. Both read 0 on a fresh
    /// save and are saved as soon as they are set. They are separate from the in-memory
    /// arcadeModeRuns field, which resets each launch.
    /// </summary>
    public static int arcadeMode5WicketsRuns
    {
        get { return PlayerPrefs.GetInt("arcadeMode5WicketsRuns", 0); }
        set { PlayerPrefs.SetInt("arcadeMode5WicketsRuns", value); PlayerPrefs.Save(); }
    }

    public static int arcadeMode1WicketRuns
    {
        get { return PlayerPrefs.GetInt("arcadeMode1WicketRuns", 0); }
        set { PlayerPrefs.SetInt("arcadeMode1WicketRuns", value); PlayerPrefs.Save(); }
    }

    /// <summary>
    /// A PlayerPrefsX flag, false until set, which is saved immediately after it is written.
    /// </summary>
    public static bool newBatPopupSeen
    {
        get { return PlayerPrefsX.GetBool("newBatPopupSeen", false); } //0=false,1=true
        set { PlayerPrefsX.SetBool("newBatPopupSeen", value); PlayerPrefs.Save(); }
    }

    /// <summary>
    /// Builds a label from GameConstants.currentParentMode and currentMode. Tournament mode yields
    /// "Tournament" followed by the index of the entry at CurrentTourneyIndex in
    /// GameConstants.tournaMents. Arcade and gully modes map fixed sub-modes to fixed labels. Any
    /// parent mode or sub-mode not matched falls through to null, so callers must handle a null
    /// result.
    /// </summary>
    public static string getCurrentTournament()
    {        
        // In arcade mode, only ArcadeMode1 and ArcadeMode2 return a name. Any other arcade
        // sub-mode falls through to the null at the end.
        if (GameConstants.currentParentMode == GameConstants.GameModes.ArcadeMode)
        {
            if (GameConstants.currentMode == ModesEnum.ArcadeMode1)
                return "Arcade1";
            else if (GameConstants.currentMode == ModesEnum.ArcadeMode2)
                return "Arcade2";
        }
        else if (GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode)
        {
            // If the tournament entry at CurrentTourneyIndex has index 4, the result is
            // "Tournament4". The array lookup happens before concatenation, so an out-of-range
            // CurrentTourneyIndex throws instead of returning null.
            return "Tournament" + GameConstants.tournaMents[GameConstants.CurrentTourneyIndex].index;
        }
        else if (GameConstants.currentParentMode == GameConstants.GameModes.GullyKaRajaMode)
        {
            // Only Gully1, Gully2 and Gully3 are mapped. Any other sub-mode under the gully parent
            // mode leaves the if-chain and reaches the final return.
            if (GameConstants.currentMode == ModesEnum.Gully1)
                return "Gully1";
            else if (GameConstants.currentMode == ModesEnum.Gully2)
                return "Gully2";
            else if (GameConstants.currentMode == ModesEnum.Gully3)
                return "Gully3";

        }
        // Reached for unmatched arcade or gully sub-modes and for any parent mode other than the
        // three checked above.
        return null;

    }

    /// <summary>
    /// Each tournament and gully slot has its own set of six name keys, separate from player1Name
    /// to player6Name at the top. Renaming a player in one set leaves every other set as it was.
    /// Slot 1 again falls back to the standard player name key, and slots 2 to 6 fall back to the
    /// same literals used above.
    /// </summary>
    public static string player1NameT1
    {
        get { return PlayerPrefs.GetString("player1NameT1", PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_NAME)); } 
        set { PlayerPrefs.SetString("player1NameT1", value); }
    }
    /// <summary>
    /// The T1 slots from 2 to 6 repeat the fixed literal defaults. None of these name setters call
    /// Save.
    /// </summary>
    public static string player2NameT1
    {
        get { return PlayerPrefs.GetString("player2NameT1", "Bantu"); } 
        set { PlayerPrefs.SetString("player2NameT1", value); }
    }
    public static string player3NameT1
    {
        get { return PlayerPrefs.GetString("player3NameT1", "Raju"); } 
        set { PlayerPrefs.SetString("player3NameT1", value); }
    }
    public static string player4NameT1
    {
        get { return PlayerPrefs.GetString("player4NameT1", "Bittu"); } 
        set { PlayerPrefs.SetString("player4NameT1", value); }
    }
    public static string player5NameT1
    {
        get { return PlayerPrefs.GetString("player5NameT1", "Pinky"); } 
        set { PlayerPrefs.SetString("player5NameT1", value); }
    }
    public static string player6NameT1
    {
        get { return PlayerPrefs.GetString("player6NameT1", "Birju"); } 
        set { PlayerPrefs.SetString("player6NameT1", value); }
    }

    //====//Tournament2
    public static string player1NameT2
    {
        // The Tournament2 set has the same layout, with keys ending in "T2". Its slot 1 falls back
        // to the standard player name stored under PlayerPrefTerms.STANDARD_PLAYER_NAME.
        get { return PlayerPrefs.GetString("player1NameT2", PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_NAME)); } 
        set { PlayerPrefs.SetString("player1NameT2", value); }
    }
    public static string player2NameT2
    {
        get { return PlayerPrefs.GetString("player2NameT2", "Bantu"); } 
        set { PlayerPrefs.SetString("player2NameT2", value); }
    }
    public static string player3NameT2
    {
        get { return PlayerPrefs.GetString("player3NameT2", "Raju"); } 
        set { PlayerPrefs.SetString("player3NameT2", value); }
    }
    public static string player4NameT2
    {
        get { return PlayerPrefs.GetString("player4NameT2", "Bittu"); } 
        set { PlayerPrefs.SetString("player4NameT2", value); }
    }
    public static string player5NameT2
    {
        get { return PlayerPrefs.GetString("player5NameT2", "Pinky"); } 
        set { PlayerPrefs.SetString("player5NameT2", value); }
    }
    public static string player6NameT2
    {
        get { return PlayerPrefs.GetString("player6NameT2", "Birju"); } 
        set { PlayerPrefs.SetString("player6NameT2", value); }
    }

    //====//Tournament3
    public static string player1NameT3
    {
        // The Tournament3 names are independent keys ending in "T3", with the same defaults as the
        // other sets.
        get { return PlayerPrefs.GetString("player1NameT3", PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_NAME)); } 
        set { PlayerPrefs.SetString("player1NameT3", value); }
    }
    public static string player2NameT3
    {
        get { return PlayerPrefs.GetString("player2NameT3", "Bantu"); } 
        set { PlayerPrefs.SetString("player2NameT3", value); }
    }
    public static string player3NameT3
    {
        get { return PlayerPrefs.GetString("player3NameT3", "Raju"); } 
        set { PlayerPrefs.SetString("player3NameT3", value); }
    }
    public static string player4NameT3
    {
        get { return PlayerPrefs.GetString("player4NameT3", "Bittu"); } 
        set { PlayerPrefs.SetString("player4NameT3", value); }
    }
    public static string player5NameT3
    {
        get { return PlayerPrefs.GetString("player5NameT3", "Pinky"); } 
        set { PlayerPrefs.SetString("player5NameT3", value); }
    }
    public static string player6NameT3
    {
        get { return PlayerPrefs.GetString("player6NameT3", "Birju"); } 
        set { PlayerPrefs.SetString("player6NameT3", value); }
    }

    //====//Tournament4
    public static string player1NameT4
    {
        // The Tournament4 names use keys ending in "T4". Reading a default does not store it.
        get { return PlayerPrefs.GetString("player1NameT4", PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_NAME)); } 
        set { PlayerPrefs.SetString("player1NameT4", value); }
    }
    public static string player2NameT4
    {
        get { return PlayerPrefs.GetString("player2NameT4", "Bantu"); } 
        set { PlayerPrefs.SetString("player2NameT4", value); }
    }
    public static string player3NameT4
    {
        get { return PlayerPrefs.GetString("player3NameT4", "Raju"); } 
        set { PlayerPrefs.SetString("player3NameT4", value); }
    }
    public static string player4NameT4
    {
        get { return PlayerPrefs.GetString("player4NameT4", "Bittu"); } 
        set { PlayerPrefs.SetString("player4NameT4", value); }
    }
    public static string player5NameT4
    {
        get { return PlayerPrefs.GetString("player5NameT4", "Pinky"); } 
        set { PlayerPrefs.SetString("player5NameT4", value); }
    }
    public static string player6NameT4
    {
        get { return PlayerPrefs.GetString("player6NameT4", "Birju"); } 
        set { PlayerPrefs.SetString("player6NameT4", value); }
    }

    //====//Tournament5
    public static string player1NameT5
    {
        // The Tournament5 names use keys ending in "T5". Slot 1 reads the standard player name on
        // every get until its own key is written.
        get { return PlayerPrefs.GetString("player1NameT5", PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_NAME)); } 
        set { PlayerPrefs.SetString("player1NameT5", value); }
    }
    public static string player2NameT5
    {
        get { return PlayerPrefs.GetString("player2NameT5", "Bantu"); } 
        set { PlayerPrefs.SetString("player2NameT5", value); }
    }
    public static string player3NameT5
    {
        get { return PlayerPrefs.GetString("player3NameT5", "Raju"); } 
        set { PlayerPrefs.SetString("player3NameT5", value); }
    }
    public static string player4NameT5
    {
        get { return PlayerPrefs.GetString("player4NameT5", "Bittu"); } 
        set { PlayerPrefs.SetString("player4NameT5", value); }
    }
    public static string player5NameT5
    {
        get { return PlayerPrefs.GetString("player5NameT5", "Pinky"); } 
        set { PlayerPrefs.SetString("player5NameT5", value); }
    }
    public static string player6NameT5
    {
        get { return PlayerPrefs.GetString("player6NameT5", "Birju"); } 
        set { PlayerPrefs.SetString("player6NameT5", value); }
    }


    //====//Tournament6
    public static string player1NameT6
    {
        // The Tournament6 names use keys ending in "T6", following the same pattern as the other
        // name sets.
        get { return PlayerPrefs.GetString("player1NameT6", PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_NAME)); } 
        set { PlayerPrefs.SetString("player1NameT6", value); }
    }
    public static string player2NameT6
    {
        get { return PlayerPrefs.GetString("player2NameT6", "Bantu"); } 
        set { PlayerPrefs.SetString("player2NameT6", value); }
    }
    public static string player3NameT6
    {
        get { return PlayerPrefs.GetString("player3NameT6", "Raju"); } 
        set { PlayerPrefs.SetString("player3NameT6", value); }
    }
    public static string player4NameT6
    {
        get { return PlayerPrefs.GetString("player4NameT6", "Bittu"); } 
        set { PlayerPrefs.SetString("player4NameT6", value); }
    }
    public static string player5NameT6
    {
        get { return PlayerPrefs.GetString("player5NameT6", "Pinky"); } 
        set { PlayerPrefs.SetString("player5NameT6", value); }
    }
    public static string player6NameT6
    {
        get { return PlayerPrefs.GetString("player6NameT6", "Birju"); } 
        set { PlayerPrefs.SetString("player6NameT6", value); }
    }
    //====//Gully1
    public static string player1NameG1
    {
        // The gully name sets use keys ending in "G1" to "G3" and are kept apart from the
        // tournament sets. They share the same defaults, including the fallback to the standard
        // player name for slot 1.
        get { return PlayerPrefs.GetString("player1NameG1", PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_NAME)); } 
        set { PlayerPrefs.SetString("player1NameG1", value); }
    }
    public static string player2NameG1
    {
        get { return PlayerPrefs.GetString("player2NameG1", "Bantu"); } 
        set { PlayerPrefs.SetString("player2NameG1", value); }
    }
    public static string player3NameG1
    {
        get { return PlayerPrefs.GetString("player3NameG1", "Raju"); } 
        set { PlayerPrefs.SetString("player3NameG1", value); }
    }
    public static string player4NameG1
    {
        get { return PlayerPrefs.GetString("player4NameG1", "Bittu"); } 
        set { PlayerPrefs.SetString("player4NameG1", value); }
    }
    public static string player5NameG1
    {
        get { return PlayerPrefs.GetString("player5NameG1", "Pinky"); } 
        set { PlayerPrefs.SetString("player5NameG1", value); }
    }
    public static string player6NameG1
    {
        get { return PlayerPrefs.GetString("player6NameG1", "Birju"); } 
        set { PlayerPrefs.SetString("player6NameG1", value); }
    }



    //====//Gully2
    public static string player1NameG2
    {
        // The Gully2 names are separate keys ending in "G2". As with every name property, the
        // setter writes without calling Save.
        get { return PlayerPrefs.GetString("player1NameG2", PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_NAME)); } 
        set { PlayerPrefs.SetString("player1NameG2", value); }
    }
    public static string player2NameG2
    {
        get { return PlayerPrefs.GetString("player2NameG2", "Bantu"); } 
        set { PlayerPrefs.SetString("player2NameG2", value); }
    }
    public static string player3NameG2
    {
        get { return PlayerPrefs.GetString("player3NameG2", "Raju"); } 
        set { PlayerPrefs.SetString("player3NameG2", value); }
    }
    public static string player4NameG2
    {
        get { return PlayerPrefs.GetString("player4NameG2", "Bittu"); } 
        set { PlayerPrefs.SetString("player4NameG2", value); }
    }
    public static string player5NameG2
    {
        get { return PlayerPrefs.GetString("player5NameG2", "Pinky"); } 
        set { PlayerPrefs.SetString("player5NameG2", value); }
    }
    public static string player6NameG2
    {
        get { return PlayerPrefs.GetString("player6NameG2", "Birju"); } 
        set { PlayerPrefs.SetString("player6NameG2", value); }
    }



    //====//Gully3
    public static string player1NameG3
    {
        // The Gully3 names complete the per-mode name sets, with keys ending in "G3".
        get { return PlayerPrefs.GetString("player1NameG3", PlayerPrefs.GetString(PlayerPrefTerms.STANDARD_PLAYER_NAME)); }
        set { PlayerPrefs.SetString("player1NameG3", value); }
    }
    public static string player2NameG3
    {
        get { return PlayerPrefs.GetString("player2NameG3", "Bantu"); } 
        set { PlayerPrefs.SetString("player2NameG3", value); }
    }
    public static string player3NameG3
    {
        get { return PlayerPrefs.GetString("player3NameG3", "Raju"); } 
        set { PlayerPrefs.SetString("player3NameG3", value); }
    }
    public static string player4NameG3
    {
        get { return PlayerPrefs.GetString("player4NameG3", "Bittu"); } 
        set { PlayerPrefs.SetString("player4NameG3", value); }
    }
    public static string player5NameG3
    {
        get { return PlayerPrefs.GetString("player5NameG3", "Pinky"); } 
        set { PlayerPrefs.SetString("player5NameG3", value); }
    }
    public static string player6NameG3
    {
        get { return PlayerPrefs.GetString("player6NameG3", "Birju"); } 
        set { PlayerPrefs.SetString("player6NameG3", value); }
    }
    /// <summary>
    /// This is an in-memory static like the fields at the top of the class. It starts as true at
    /// each launch and is not read from or written to PlayerPrefs.
    /// </summary>
    public static bool isMatchStarted = true;

}
