/*
 * Collects fixed string names as static members of one class. They are grouped by tournament
 * numbers 1 to 6 and gully numbers 1 to 3, so other code can refer to a name through a field
 * instead of retyping the text. Every value is a readable phrase that spells its field name with
 * spaces and capitals. For example, TOURNAMENT3_TEAMS holds "Tournament 3 Teams". Only
 * DAILY_CHALLENGES_REFRESHED_ON is const. The rest are plain static fields, so an assignment
 * anywhere changes the name that every later reader sees.
 */
using UnityEngine;

/// <summary>
/// Every member is static, so the names are always read through the class and never through an
/// instance.
/// </summary>
public class PlayerPrefTerms
{
    /// <summary>
    /// Being const, this value is copied into calling code at compile time, so callers must be
    /// rebuilt if it changes. Unlike the other names, its value is identical to its field name.
    /// </summary>
    public const string DAILY_CHALLENGES_REFRESHED_ON = "DAILY_CHALLENGES_REFRESHED_ON";

    //GENERAL
    public static string FIRST_TIME_PLAY = "First Time Play";
    /// <summary>
    /// Values must stay distinct from every other name here, since two fields holding the same text
    /// would refer to the same entry.
    /// </summary>
    public static string DOWNLOADED_TEAMS = "Downloaded Teams";
    public static string PLAYER_NAMES_BOYS = "Player Names Boys";
    public static string PLAYER_NAMES_GIRLS = "Player Names Girls";

    //TOURNAMENTS AND GULLY MIN/MAX TARGETS
    public static string TOURNAMENT1_MIN_TARGETS = "Tournament 1 Min Targets";
    /// <summary>
    /// Minimum target names run through tournaments 1 to 6, then gullies 1 to 3. The maximum list
    /// below uses the same order, so each min and max pair differs only in the word "Min" or "Max".
    /// </summary>
    public static string TOURNAMENT2_MIN_TARGETS = "Tournament 2 Min Targets";
    public static string TOURNAMENT3_MIN_TARGETS = "Tournament 3 Min Targets";
    public static string TOURNAMENT4_MIN_TARGETS = "Tournament 4 Min Targets";
    public static string TOURNAMENT5_MIN_TARGETS = "Tournament 5 Min Targets";
    public static string TOURNAMENT6_MIN_TARGETS = "Tournament 6 Min Targets";
    public static string GULLY1_MIN_TARGETS = "Gully 1 Min Targets";
    public static string GULLY2_MIN_TARGETS = "Gully 2 Min Targets";
    public static string GULLY3_MIN_TARGETS = "Gully 3 Min Targets";

    /// <summary>
    /// Mirrors the minimum list entry for entry, with nine names in total.
    /// </summary>
    public static string TOURNAMENT1_MAX_TARGETS = "Tournament 1 Max Targets";
    public static string TOURNAMENT2_MAX_TARGETS = "Tournament 2 Max Targets";
    public static string TOURNAMENT3_MAX_TARGETS = "Tournament 3 Max Targets";
    public static string TOURNAMENT4_MAX_TARGETS = "Tournament 4 Max Targets";
    public static string TOURNAMENT5_MAX_TARGETS = "Tournament 5 Max Targets";
    public static string TOURNAMENT6_MAX_TARGETS = "Tournament 6 Max Targets";
    public static string GULLY1_MAX_TARGETS = "Gully 1 Max Targets";
    public static string GULLY2_MAX_TARGETS = "Gully 2 Max Targets";
    public static string GULLY3_MAX_TARGETS = "Gully 3 Max Targets";

    //TOURNAMENTS AND GULLY WIN COINS
    public static string TOURNAMENT1_WIN_COINS = "Tournament 1 Win Coins";
    /// <summary>
    /// Win coin names exist for tournaments 1 to 6 only, with no gully entries.
    /// </summary>
    public static string TOURNAMENT2_WIN_COINS = "Tournament 2 Win Coins";
    public static string TOURNAMENT3_WIN_COINS = "Tournament 3 Win Coins";
    public static string TOURNAMENT4_WIN_COINS = "Tournament 4 Win Coins";
    public static string TOURNAMENT5_WIN_COINS = "Tournament 5 Win Coins";
    public static string TOURNAMENT6_WIN_COINS = "Tournament 6 Win Coins";

    //TOURNAMENTS AND GULLY LOSE COINS
    public static string TOURNAMENT1_LOSE_COINS = "Tournament 1 Lose Coins";
    /// <summary>
    /// Lose coin names mirror the win coin names, one for each of the six tournaments.
    /// </summary>
    public static string TOURNAMENT2_LOSE_COINS = "Tournament 2 Lose Coins";
    public static string TOURNAMENT3_LOSE_COINS = "Tournament 3 Lose Coins";
    public static string TOURNAMENT4_LOSE_COINS = "Tournament 4 Lose Coins";
    public static string TOURNAMENT5_LOSE_COINS = "Tournament 5 Lose Coins";
    public static string TOURNAMENT6_LOSE_COINS = "Tournament 6 Lose Coins";

    //GULLY BETTING COINS
    public static string GULLY1_BET1 = "Gully 1 Bet 1";
    /// <summary>
    /// The bet names form a 3 by 3 grid of gully number and bet number, listed grouped by bet. For
    /// example, GULLY2_BET3 holds "Gully 2 Bet 3".
    /// </summary>
    public static string GULLY2_BET1 = "Gully 2 Bet 1";
    public static string GULLY3_BET1 = "Gully 3 Bet 1";
    public static string GULLY1_BET2 = "Gully 1 Bet 2";
    public static string GULLY2_BET2 = "Gully 2 Bet 2";
    public static string GULLY3_BET2 = "Gully 3 Bet 2";
    public static string GULLY1_BET3 = "Gully 1 Bet 3";
    public static string GULLY2_BET3 = "Gully 2 Bet 3";
    public static string GULLY3_BET3 = "Gully 3 Bet 3";

    //TOURNAMENTS AND GULLY MATCH STATUS
    public static string TOURNAMENT2_MATCH_STATUS = "Tournament 2 Match Status";
    /// <summary>
    /// Status names cover only some entries. Match status exists here for tournaments 2 and 5, and
    /// lock status for tournaments 2 to 6 and gullies 2 and 3. Tournament 1 and gully 1 have no
    /// lock status name.
    /// </summary>
    public static string TOURNAMENT2_LOCK_STATUS = "Tournament 2 Lock Status";
    public static string TOURNAMENT3_LOCK_STATUS = "Tournament 3 Lock Status";
    public static string TOURNAMENT5_MATCH_STATUS = "Tournament 5 Match Status";
    public static string TOURNAMENT4_LOCK_STATUS = "Tournament 4 Lock Status";
    public static string TOURNAMENT5_LOCK_STATUS = "Tournament 5 Lock Status";
    public static string TOURNAMENT6_LOCK_STATUS = "Tournament 6 Lock Status";
    public static string GULLY2_LOCK_STATUS = "Gully 2 Lock Status";
    public static string GULLY3_LOCK_STATUS = "Gully 3 Lock Status";

    //TOURNAMENTS AND GULLY PLAYER TEAMS
    public static string STANDARD_PLAYER_TEAM = "Standard Player Team";
    /// <summary>
    /// Player points names exist only for tournaments 1, 3, 4 and 6.
    /// </summary>
    public static string STANDARD_PLAYER_NAME = "Standard Player Name";
    public static string TOURNAMENT1_PLAYER_POINTS = "Tournament 1 Player Points";

    /// <summary>
    /// Tournaments 1 and 4 share a grouped layout. Groups A and B each get a downloaded, current,
    /// opponent points, updated teams and updated points name. Field names mix GROUPA and GROUP_A,
    /// but every value uses "Group A" or "Group B".
    /// </summary>
    public static string DOWNLOADED_TOURNAMENT1_GROUPA_TEAMS = "Downloaded Tournament 1 Group A Teams";
    public static string DOWNLOADED_TOURNAMENT1_GROUPB_TEAMS = "Downloaded Tournament 1 Group B Teams";
    public static string TOURNAMENT1_GROUPA_TEAMS = "Tournament 1 Group A Teams";
    public static string TOURNAMENT1_GROUPB_TEAMS = "Tournament 1 Group B Teams";
    public static string TOURNAMENT1_GROUP_A_OPPONENT_POINTS = "Tournament 1 Group A Opponent Points";
    public static string TOURNAMENT1_GROUP_B_OPPONENT_POINTS = "Tournament 1 Group B Opponent Points";
    public static string TOURNAMENT1_GROUPA_UPDATED_TEAMS = "Tournament 1 Group A Updated Teams";
    public static string TOURNAMENT1_GROUPB_UPDATED_TEAMS = "Tournament 1 Group B Updated Teams";
    public static string TOURNAMENT1_GROUP_A_UPDATED_POINTS = "Tournament 1 Group A Updated Points";
    public static string TOURNAMENT1_GROUP_B_UPDATED_POINTS = "Tournament 1 Group B Updated Points";

    /// <summary>
    /// The super six stage has four names and, unlike the groups, no downloaded name.
    /// </summary>
    public static string TOURNAMENT1_SUPER_SIX_TEAMS = "Tournament 1 Super Six Teams";
    public static string TOURNAMENT1_SUPER_SIX_OPPONENT_POINTS = "Tournament 1 Super Six Opponent Points";
    public static string TOURNAMENT1_SUPER_SIX_UPDATED_TEAMS = "Tournament 1 Super Six Updated Teams";
    public static string TOURNAMENT1_SUPER_SIX_UPDATED_POINTS = "Tournament 1 Super Six Updated Points";

    /// <summary>
    /// Tournaments 2 and 5 have only a downloaded name and a teams name, with no points names.
    /// </summary>
    public static string DOWNLOADED_TOURNAMENT2_TEAMS = "Downloaded Tournament 2 Teams";
    public static string TOURNAMENT2_TEAMS = "Tournament 2 Teams";

    public static string TOURNAMENT3_PLAYER_POINTS = "Tournament 3 Player Points";

    /// <summary>
    /// Tournaments 3 and 6 use a single-list layout: downloaded, teams, opponent points, updated
    /// teams and updated points.
    /// </summary>
    public static string DOWNLOADED_TOURNAMENT3_TEAMS = "Downloaded Tournament 3 Teams";
    public static string TOURNAMENT3_TEAMS = "Tournament 3 Teams";
    public static string TOURNAMENT3_OPPONENT_POINTS = "Tournament 3 Opponent Points";
    public static string TOURNAMENT3_UPDATED_TEAMS = "Tournament 3 Updated Teams";
    public static string TOURNAMENT3_UPDATED_POINTS = "Tournament 3 Updated Points";

    public static string TOURNAMENT4_PLAYER_POINTS = "Tournament 4 Player Points";

    /// <summary>
    /// Same grouped layout as tournament 1, with the number changed to 4.
    /// </summary>
    public static string DOWNLOADED_TOURNAMENT4_GROUPA_TEAMS = "Downloaded Tournament 4 Group A Teams";
    public static string DOWNLOADED_TOURNAMENT4_GROUPB_TEAMS = "Downloaded Tournament 4 Group B Teams";
    public static string TOURNAMENT4_GROUPA_TEAMS = "Tournament 4 Group A Teams";
    public static string TOURNAMENT4_GROUPB_TEAMS = "Tournament 4 Group B Teams";
    public static string TOURNAMENT4_GROUP_A_OPPONENT_POINTS = "Tournament 4 Group A Opponent Points";
    public static string TOURNAMENT4_GROUP_B_OPPONENT_POINTS = "Tournament 4 Group B Opponent Points";
    public static string TOURNAMENT4_GROUPA_UPDATED_TEAMS = "Tournament 4 Group A Updated Teams";
    public static string TOURNAMENT4_GROUPB_UPDATED_TEAMS = "Tournament 4 Group B Updated Teams";
    public static string TOURNAMENT4_GROUP_A_UPDATED_POINTS = "Tournament 4 Group A Updated Points";
    public static string TOURNAMENT4_GROUP_B_UPDATED_POINTS = "Tournament 4 Group B Updated Points";

    /// <summary>
    /// Same four super six names as tournament 1, for tournament 4.
    /// </summary>
    public static string TOURNAMENT4_SUPER_SIX_TEAMS = "Tournament 4 Super Six Teams";
    public static string TOURNAMENT4_SUPER_SIX_OPPONENT_POINTS = "Tournament 4 Super Six Opponent Points";
    public static string TOURNAMENT4_SUPER_SIX_UPDATED_TEAMS = "Tournament 4 Super Six Updated Teams";
    public static string TOURNAMENT4_SUPER_SIX_UPDATED_POINTS = "Tournament 4 Super Six Updated Points";

    /// <summary>
    /// Same two-name layout as tournament 2.
    /// </summary>
    public static string DOWNLOADED_TOURNAMENT5_TEAMS = "Downloaded Tournament 5 Teams";
    public static string TOURNAMENT5_TEAMS = "Tournament 5 Teams";

    public static string TOURNAMENT6_PLAYER_POINTS = "Tournament 6 Player Points";

    /// <summary>
    /// Same single-list layout as tournament 3, for tournament 6.
    /// </summary>
    public static string DOWNLOADED_TOURNAMENT6_TEAMS = "Downloaded Tournament 6 Teams";
    public static string TOURNAMENT6_TEAMS = "Tournament 6 Teams";
    public static string TOURNAMENT6_OPPONENT_POINTS = "Tournament 6 Opponent Points";
    public static string TOURNAMENT6_UPDATED_TEAMS = "Tournament 6 Updated Teams";
    public static string TOURNAMENT6_UPDATED_POINTS = "Tournament 6 Updated Points";

    /// <summary>
    /// Gully match status names, one for each of gullies 1 to 3. They are kept apart from the
    /// tournament statuses above.
    /// </summary>
    public static string GULLY1_MATCH_STATUS = "Gully 1 Match Status";
    public static string GULLY2_MATCH_STATUS = "Gully 2 Match Status";
    public static string GULLY3_MATCH_STATUS = "Gully 3 Match Status";

    //GULLY OPPONENT SELECTION
    public static string GULLY1_OPPONENTS = "Gully 1 Opponents";
    /// <summary>
    /// One opponents name for each gully, numbered 1 to 3 like the other gully names.
    /// </summary>
    public static string GULLY2_OPPONENTS = "Gully 2 Opponents";
    public static string GULLY3_OPPONENTS = "Gully 3 Opponents";
}
