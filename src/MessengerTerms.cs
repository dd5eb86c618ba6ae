/*
 * Gathers string constants under descriptive names, grouped roughly by mode selection, daily
 * challenges, tournament and gully state, store purchases and navigation. Two fields stand for the
 * same text only when their string values match, whatever their names say.
 */
using UnityEngine;

/// <summary>
/// Mixes const and static fields. Const values are compiled into the code that uses them and can
/// serve as switch case labels. Static fields are read at run time and any code can reassign them,
/// which changes the value for every later reader.
/// </summary>
public class MessengerTerms
{
	public static string SHOW_TEAMTYPESELECTION_TOURNAMENT = "show team type selection tournament";
	public static string SHOW_TEAMTYPESELECTION_GULLY = "show team type selection gully";
	public static string LOAD_THE_CHOSEN_MODE = "load the chosen mode";
	public const string LEADERBOARD_SCREEN_VISIBILITY = "LEADERBOARD_SCREEN_VISIBILITY";
	/// <summary>
	/// The value leaves out the DAILY_ prefix of the field name, so any text written by hand must
	/// use CHALLENGES_SCREEN_VISIBILITY.
	/// </summary>
	public const string DAILY_CHALLENGES_SCREEN_VISIBILITY = "CHALLENGES_SCREEN_VISIBILITY";
	public const string DAILY_CHALLENGES_CONSEC_6_COUNT = "DAILY_CHALLENGES_CONSEC_6_COUNT";
	public const string DAILY_CHALLENGES_CONSEC_4_COUNT = "DAILY_CHALLENGES_CONSEC_4_COUNT";
	public const string DAILY_CHALLENGES_NPC_HIT_COUNT = "DAILY_CHALLENGES_NPC_HIT_COUNT";
	public const string DAILY_CHALLENGES_RUNS_SCORED = "DAILY_CHALLENGES_RUNS_SCORED";
	public const string DAILY_CHALLENGES_RUNS_SCORED_INDIVIDUAL = "DAILY_CHALLENGES_RUNS_SCORED_INDIVIDUAL";
	/// <summary>
	/// The value ends at WICKETS_LOST, without the _AT_WIN suffix of the field name.
	/// </summary>
	public const string DAILY_CHALLENGES_WICKETS_LOST_AT_WIN = "DAILY_CHALLENGES_WICKETS_LOST";
	public static string SELECT_MODE_VISIBILITY = "select mode visibility";
	public static string SET_PLAYERS="set players";
	public static string SHOW_BETTING_SCREEN="show betting screen";
	public static string SHOW_POPUP = "showpopup";
	public static string CONTINUE_NEW_GAME_TOURNAMENT = "continue new game tournament";
	/// <summary>
	/// SELECTED_TOURNEY_STATUS, CALCULATE_TOURNEY_RESULTS and UPDATE_TOURNEY_UI are single const
	/// keys, while the numbered static fields near each give one key per tournament.
	/// </summary>
	public const string SELECTED_TOURNEY_STATUS = "SELECTED_TOURNEY_STATUS";
	public static string SELECTED_TOURNAMENT1_STATUS = "selected tournament 1 status";
	public static string SELECTED_TOURNAMENT2_STATUS = "selected tournament 2 status";
	public static string SELECTED_TOURNAMENT3_STATUS = "selected tournament 3 status";
	public static string SELECTED_TOURNAMENT4_STATUS = "selected tournament 4 status";
	public static string SELECTED_TOURNAMENT5_STATUS = "selected tournament 5 status";
	public static string SELECTED_TOURNAMENT6_STATUS = "selected tournament 6 status";
	public const string CALCULATE_TOURNEY_RESULTS = "CALCULATE_TOURNEY_RESULTS";
	public static string CALCULATE_TOURNAMENT_1_RESULTS = "calculate tournament 1 results";
	public static string CALCULATE_TOURNAMENT_3_RESULTS = "calculate tournament 3 results";
	public static string CALCULATE_TOURNAMENT_4_RESULTS = "calculate tournament 4 results";
	public static string CALCULATE_TOURNAMENT_6_RESULTS = "calculate tournament 6 results";
	public const string UPDATE_TOURNEY_UI = "UPDATE_TOURNEY_UI";
	public static string UPDATE_TOURNAMENT_1_TABLE = "update tournament 1 table";
	public static string UPDATE_TOURNAMENT_2_TABLE = "update tournament 2 table";
	public static string UPDATE_TOURNAMENT_3_TABLE = "update tournament 3 table";
	public static string UPDATE_TOURNAMENT_4_TABLE = "update tournament 4 table";
	public static string UPDATE_TOURNAMENT_5_TABLE = "update tournament 5 table";
	public static string UPDATE_TOURNAMENT_6_TABLE = "update tournament 6 table";
	public const string LOAD_THE_CHOSEN_TOURNEY = "LOAD_THE_CHOSEN_TOURNEY";
	/// <summary>
	/// Gully keys are numbered 1 to 3, against 1 to 6 for tournaments.
	/// </summary>
	public static string SELECTED_GULLY1_STATUS = "selected gully 1 status";
	public static string SELECTED_GULLY2_STATUS = "selected gully 2 status";
	public static string SELECTED_GULLY3_STATUS = "selected gully 3 status";
	public static string UPDATE_GULLY1_STATUS = "update gully 1 status";
	public static string UPDATE_GULLY2_STATUS = "update gully 2 status";
	public static string UPDATE_GULLY3_STATUS = "update gully 3 status";
	public static string RESET_GULLY = "reset gully";
	public static string KNOCKED_OUT = "knocked out";
	public static string HIDE_TOURNAMENT_SCREENS = "hide tournament screens";
	public const string HIDE_TOURNAMENT_UNLOCKPOPUPS = "HIDE_TOURNAMENT_UNLOCKPOPUPS";
	public static string HIDE_GULLY_SCREENS = "hide gully screens";
	public static string COIN_BALANCE = "coin balance";
	public static string REMATCH_BALANCE = "rematch balance";
	public static string BUY_BAT = "buy bat";
	public static string BUY_BALL="buy ball";
	public static string BUY_STUMPS="buy stumps";
	public static string REFRESH_STORE="refresh store";
	/// <summary>
	/// Being internal, BACK is visible only within this assembly, unlike the public fields.
	/// </summary>
	internal static string BACK = "BACK";
	public static string HIRE_UMPIRE_USED = "hire umpire used";
}
