/*
 * Holds the game's global state as static members: session fields for the current mode, pause and
 * popup state, and persisted settings that read and write PlayerPrefs (through PlayerPrefsX for
 * bools and arrays) on every access, so no value is cached here. The static constructor seeds or
 * reloads the fifteen tournament records before any member is used. Tournament progress lives in
 * per-tournament XML files under the persistent data path, while pristine copies come from
 * Resources text assets. Helpers derive analytics labels and match numbers from currentParentMode
 * together with currentMode, gate offline play with per-mode grace counters, and map equipped
 * store items to stored numeric IDs.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Linq;
using Prime31;
using SimpleJSON;

public class GameConstants
{
	public static ModesEnum currentMode;                                // to store current game mode

	/// <summary>
	/// Parent screen families; GetChapternameLevelNum and HasExhaustedGracePlays switch on this
	/// together with currentMode, which holds the finer ModesEnum value.
	/// </summary>
	public enum GameModes
	{
		ArcadeMode,
		TournamentMode,
		GullyKaRajaMode,
		Tutorial
	};
	public static GameModes currentParentMode;                            // to store current parent screen
	public static string currentShopScreen;
	public static BatsmanShots currentHitShot;                          // To store last shot hit by batsmam
	public static TeamTypeEnum currentTeamType;                         // Team selected in match setup

	public static int targetRuns;                                       // final runs to be scored to win the match(for GKR)
	public static int targetOvers;                                      // final overs for the match (for Arcade Modes) (for Tournament Mode)

	public static bool isPaused;                                        // Variable to check if game is paused or not

	public static bool isPopupDisplayed;                                // Variable to check if popup is displayed or not

	public static bool isShopScreenOn;                                  // Variable to store shop screen state

	public static bool isDynamicConstantsLoaded;                        // variable to store dynamic state of constants

	public static bool isURLOpened;
	public static bool isContinueTapped;                                // variable to store continue tapped or not

	public static bool isSignedIn;                                      // var to store google pluys user state

	public class TeamPlayer                                             // class to store player details
	{
		public string name;                                             // name of the player
		public bool isBoy;                                              // state of the player, whether player is boy or girl
	}

	#region -----Init-----

	/// <summary>
	/// Runs once, before the first access to any static member. The "TOURNEYS_V_1_8" key marks that
	/// the XML progress files exist; without it the fifteen tournaments are built from Resources
	/// and written out, otherwise they are read back from disk.
	/// </summary>
	static GameConstants ()
	{
		if (!PlayerPrefs.HasKey ("TOURNEYS_V_1_8")) { // if tourney progress pref file is not found (when game installed for first time)
			tournaMents = new List<TournamentInfo> ();
			for (int i = 0; i < 15; i++) {
				tournaMents.Add (GetOriginalTournamentFromResourcesFile (i));
			}
			// The files are written before the flag key is set and saved, so the flag is recorded
			// only after this call has returned.
			PersistTourneyProgress ();
			PlayerPrefs.SetInt ("TOURNEYS_V_1_8", 1);
			PlayerPrefs.Save ();
		} else {
			LoadTourneyProgress ();
		}
	}

	#endregion

	/// <summary>
	/// Rebuilt from PlayerPrefs on every get, so changing an element of the returned list changes
	/// nothing stored; assign a whole list to persist it. Names and genders are kept as two
	/// parallel arrays matched by index.
	/// </summary>
	public static List<TeamPlayer> playersListBoys {
		get {
			List<TeamPlayer> tempList = new List<TeamPlayer> ();
			string[] names = PlayerPrefsX.GetStringArray ("PLAYER_NAMES_ARRAY");
			bool[] genders = PlayerPrefsX.GetBoolArray ("PLAYER_GENDERS_ARRAY");
			// The loop is bounded by the names array, so genders must hold at least as many
			// entries; the setter writes both arrays from the same list, which keeps their lengths
			// equal.
			for (int i = 0; i < names.Length; i++) {
				tempList.Add (new TeamPlayer {
					name = names [i],
					isBoy = genders [i]
				});
			}
			return tempList;
		}
		set {
			// Setting does not call PlayerPrefs.Save, so the arrays reach disk with a later Save.
			PlayerPrefsX.SetStringArray ("PLAYER_NAMES_ARRAY", (from players in value
			                                                    select players.name).ToArray ());
			PlayerPrefsX.SetBoolArray ("PLAYER_GENDERS_ARRAY", (from players in value
			                                                    select players.isBoy).ToArray ());
		}
	}

	/// <summary>
	/// Reads and writes the same two keys as playersListBoys, so both properties always see the
	/// same roster.
	/// </summary>
	public static List<TeamPlayer> playersListWithGirl {
		get {
			List<TeamPlayer> tempList = new List<TeamPlayer> ();
			string[] names = PlayerPrefsX.GetStringArray ("PLAYER_NAMES_ARRAY");
			bool[] genders = PlayerPrefsX.GetBoolArray ("PLAYER_GENDERS_ARRAY");
			for (int i = 0; i < names.Length; i++) {
				tempList.Add (new TeamPlayer {
					name = names [i],
					isBoy = genders [i]
				});
			}
			return tempList;
		}
		set {
			PlayerPrefsX.SetStringArray ("PLAYER_NAMES_ARRAY", (from players in value
			                                                    select players.name).ToArray ());
			PlayerPrefsX.SetBoolArray ("PLAYER_GENDERS_ARRAY", (from players in value
			                                                    select players.isBoy).ToArray ());
		}
	}

	public static CharacterEnum[] batsmenOrderTeam01 = new CharacterEnum[] {
		CharacterEnum.Boy01, CharacterEnum.Boy02, CharacterEnum.Boy03, CharacterEnum.Boy04, CharacterEnum.Boy05
	};
	public static CharacterEnum[] batsmenOrderTeam02 = new CharacterEnum[] {
		CharacterEnum.Boy01, CharacterEnum.Boy02, CharacterEnum.Boy03, CharacterEnum.Girl01
	};

	// ******************* TOURNAMENT STUFF ************************************************

	static internal List<TournamentInfo> tournaMents;                   // List of tournaments
	/// <summary>
	/// Position in tournaMents of the tournament being played; GetChapternameLevelNum and
	/// ReloadCurrentTourney index the list with it directly, so it must stay within 0..14.
	/// </summary>
	public static int CurrentTourneyIndex;
	// *****************************************************************************************

	static internal int GetTourneyMatchNum (TournamentInfo ct)
	{
		// Returns the 1-based overall match number by walking fixtures in stage order and counting
		// until the (currentStage, currentMatch) position is reached. Example: stages of 3 and 2
		// fixtures with currentStage 1 and currentMatch 1 count 3 for stage 0, reach 4 at stage 1
		// match 0, and return 5.
		int matchCount = 0;
		int stageCount = 0;
		int stageMatchCount = 0;
		foreach (List<Fixture> fixtures in ct.stageFixtures) {         // iterating through stage fixtures
			foreach (Fixture fix in fixtures) {                        // finding out match num
				if (stageCount == ct.currentStage && stageMatchCount == ct.currentMatch) {
					return ++matchCount;
				}
				++matchCount;
				++stageMatchCount;
			}
			++stageCount;
			// Reset for each stage because currentMatch counts from the start of its own stage.
			stageMatchCount = 0;
		}
		// Reached only when the position is not found, for example a currentStage past the last
		// stage, which yields the total fixture count plus one.
		return ++matchCount;
	}

	static internal int GetGullyMatchNum ()
	{
		// The MatchConstants match numbers start at 0; adding 1 gives the displayed number, and
		// modes other than Gully1 to Gully3 return 0.
		switch (GameConstants.currentMode) {
		case ModesEnum.Gully1:
			return MatchConstants.gully1MatchNumber + 1;
		case ModesEnum.Gully2:
			return MatchConstants.gully2MatchNumber + 1;
		case ModesEnum.Gully3:
			return MatchConstants.gully3MatchNumber + 1;
		default:
				return 0;
		}
	}

	static internal string GetGKRVenue ()
	{
		// The venue code serves only as label text in GKR chapter names; non-Gully modes give an
		// empty string.
		switch (GameConstants.currentMode) {
		case ModesEnum.Gully1:
			return "PW";
		case ModesEnum.Gully2:
			return "BDD";
		case ModesEnum.Gully3:
			return "DCOSTA";
		default:
			return string.Empty;
		}
	}
	/// <summary>
	/// Currency code and display prices are stored as strings with fixed defaults used until a
	/// value is set; nothing here parses them as numbers.
	/// </summary>
	public static string DynamicCurrencyCode {
		get {
			return PlayerPrefs.GetString ("DynamicCurrencyCode", "Rs.");
		}
		set {
			PlayerPrefs.SetString ("DynamicCurrencyCode", value);
		}
	}

	public static string DynamicPrice_1 {
		get {
			return PlayerPrefs.GetString ("DynamicPrice_1", "10");
		}
		set {
			PlayerPrefs.SetString ("DynamicPrice_1", value);
		}
	}

	public static string DynamicPrice_2 {
		get {
			return PlayerPrefs.GetString ("DynamicPrice_2", "20");
		}
		set {
			PlayerPrefs.SetString ("DynamicPrice_2", value);
		}
	}

	public static string DynamicPrice_3 {
		get {
			return PlayerPrefs.GetString ("DynamicPrice_3", "30");
		}
		set {
			PlayerPrefs.SetString ("DynamicPrice_3", value);
		}
	}

	public static string DynamicPrice_4 {
		get {
			return PlayerPrefs.GetString ("DynamicPrice_4", "50");
		}
		set {
			PlayerPrefs.SetString ("DynamicPrice_4", value);
		}
	}
	internal static string GetChapternameLevelNum ()
	{
		// get chapter name field value
		string chapterName = string.Empty;
		// Builds an analytics label of the form chapter[-level]. Example: GKR with Gully2 and
		// gully2MatchNumber 2 gives "GKR-BDD-3"; Arcade leaves levelNum empty, so no suffix is
		// added.
		string levelNum = string.Empty;
		switch (GameConstants.currentParentMode) {
		case GameConstants.GameModes.ArcadeMode:
			chapterName = "Arcade-" + ArcadeMenuBtnScript.ga_venue + "-" + ArcadeMenuBtnScript.ga_selectedmode;
			break;
		case GameConstants.GameModes.GullyKaRajaMode:
			chapterName = "GKR-" + GetGKRVenue ();
			levelNum = GetGullyMatchNum ().ToString ();
			break;
		case GameConstants.GameModes.TournamentMode:
			// A null tournament entry yields "Tournament-" with no name after it.
			chapterName = "Tournament-" + (GameConstants.tournaMents [GameConstants.CurrentTourneyIndex] != null ? GameConstants.tournaMents [GameConstants.CurrentTourneyIndex].name : string.Empty);
			levelNum = GameConstants.GetTourneyMatchNum (GameConstants.tournaMents [GameConstants.CurrentTourneyIndex]).ToString ();
			break;
		default:
			// Tutorial falls here; because " " is not empty, the returned label is " - ".
			chapterName = " ";
			levelNum = " ";
			break;
		}
		// set chapter field
		string extra = chapterName;
		if (!string.IsNullOrEmpty (levelNum)) {
			extra += "-" + levelNum;
		}
		return extra;
	}
	internal static bool ShowArcadeScreen;
	internal static bool ShowGKRScreen;
	internal const int SHOWRATEUSAFTER = 5;		// inverse frequency of how many times game is played before the rate us is shown

	/// <summary>
	/// Counts plays started while offline, one counter per mode group, and reports exhaustion once
	/// GRACE_PLAYS_ALLOWED plays have already been used. Online calls change no counter and return
	/// false.
	/// </summary>
	internal static bool HasExhaustedGracePlays ()
	{
		bool exhausted = false;
		if (Application.internetReachability == NetworkReachability.NotReachable) {     // app is not connected to network
			int previousCount;
			if (GameConstants.currentParentMode == GameConstants.GameModes.ArcadeMode && GameConstants.currentMode == ModesEnum.ArcadeMode2) {       // 1 wicket arcade mode
				// Stores previous+1 while keeping the old value for the check. With
				// GRACE_PLAYS_ALLOWED at 3, calls see 0, 1 and 2 and pass; the fourth sees 3 and
				// is refused, and the counter still rises to 4.
				Arcade1WOfflineCount = (previousCount = Arcade1WOfflineCount) + 1;
				if (previousCount >= GameConstants.GRACE_PLAYS_ALLOWED) {
					exhausted = true;
				}
			} else if (GameConstants.currentParentMode == GameConstants.GameModes.ArcadeMode && GameConstants.currentMode == ModesEnum.ArcadeMode1) {			// 5 wicket arcade mode
				Arcade5WOfflineCount = (previousCount = Arcade5WOfflineCount) + 1;
				if (previousCount >= GameConstants.GRACE_PLAYS_ALLOWED) {
					exhausted = true;
				}
			} else if (GameConstants.currentParentMode == GameConstants.GameModes.GullyKaRajaMode || GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode) {                                                                      // tourney or gkr ,all modes
				TourneyGKROfflineCount = (previousCount = TourneyGKROfflineCount) + 1;
				if (previousCount >= GameConstants.GRACE_PLAYS_ALLOWED) {
					exhausted = true;
				}
			}
		}
		if (exhausted) {
			// The alert is shown here, so callers only need to stop the play when true is
			// returned.
			EtceteraAndroid.showAlert ("No Internet!", "Please connect to internet to play", "OK");
		}
		return exhausted;
	}

	public static int reviveVideoCount {
		get {
			return PlayerPrefs.GetInt ("reviveVideoCount", 0);
		}
		set {
			PlayerPrefs.SetInt ("reviveVideoCount", value);
		}
	}

	internal static void ReloadCurrentTourney ()                {           // used when user comes back from tutorial
		// update tourney match target ranges from resources file
		tournaMents [(CurrentTourneyIndex)] = GetOriginalTournamentFromResourcesFile (CurrentTourneyIndex);
		// The entry was just replaced with the pristine Resources copy, discarding its progress;
		// the XML file keeps the old state until PersistTourneyProgress runs. If JSON.Parse
		// returns null, the Resources targets stay in place.
		JSONNode json = JSON.Parse (DynamicConstants.TournamentMatchTargetRangesJSON);
		if (json != null) {
			// Keys are 1-based ("tournament_1" for index 0), and tTargets is one flat array
			// indexed across all stages in fixture order, so it needs one entry per fixture.
			JSONNode tTargets = json ["tournament_" + (CurrentTourneyIndex + 1)];
			int fixtureIndex = 0;
			foreach (var fixtures in GameConstants.tournaMents[CurrentTourneyIndex].stageFixtures) {         // iterating through stage fixtures
				foreach (var fix in fixtures) {                        // finding out match num              
					// int.Parse needs a numeric string in each minTarget and maxTarget value, or
					// it throws.
					fix.minTarget = int.Parse (tTargets [fixtureIndex] ["minTarget"].Value);
					fix.maxTarget = int.Parse (tTargets [fixtureIndex] ["maxTarget"].Value);
					++fixtureIndex;
				}
			}
		}
		JSONNode unlockJson = JSON.Parse (DynamicConstants.TournamentUnlockCoinsJSON);
		if (unlockJson != null) {
			// The unlock cost is looked up under tournament_unlock_coins with the same 1-based
			// tournament key.
			GameConstants.tournaMents [(CurrentTourneyIndex)].unlockCost = int.Parse (unlockJson ["tournament_unlock_coins"] ["tournament_" + (CurrentTourneyIndex + 1)].Value);
		}
	}
	public static void NoNetworkAvailable ()
	{
		Debug.Log ("No Netwrok");
		EtceteraAndroid.showAlert ("Not Connected", "Network not available!", "OK");
	}

	public static void BillingNotSupported ()
	{
		EtceteraAndroid.showAlert ("Action Required", "Please open Google Play Store on your Device and add your Account and restart the game.", "OK");
	}

	#region -----User Stats-------

	/// <summary>
	/// Default 3 applies until a value is stored. This setter, like the others here that call
	/// PlayerPrefs.Save, writes to disk at once; setters without Save rely on a later Save.
	/// </summary>
	public static int intersFrequency {
		get {
			return PlayerPrefs.GetInt ("intersFrequency", 3);
		}
		set {
			PlayerPrefs.SetInt ("intersFrequency", value);
			PlayerPrefs.Save ();
		}
	}

	public static int sessionCount {
		get {
			return PlayerPrefs.GetInt ("sessionCount", 0);
		}
		set {
			PlayerPrefs.SetInt ("sessionCount", value);
			PlayerPrefs.Save ();
		}
	}

	public static int gameplayCount {
		get {
			return PlayerPrefs.GetInt ("gameplayCount", 0);
		}
		set {
			PlayerPrefs.SetInt ("gameplayCount", value);
			PlayerPrefs.Save ();
		}
	}

	public static int storeCount {
		get {
			return PlayerPrefs.GetInt ("storeCount", 0);
		}
		set {
			PlayerPrefs.SetInt ("storeCount", value);
			PlayerPrefs.Save ();
		}
	}

	public static bool askLocationPermission {
		get {
			return PlayerPrefsX.GetBool ("askLocationPermission", true);
		}
		set {
			PlayerPrefsX.SetBool ("askLocationPermission", value);
		}
	}

	public static string PNSRegistrationID {
		get {
			return PlayerPrefs.GetString ("PNSRegistrationID", string.Empty);
		}
		set {
			PlayerPrefs.SetString ("PNSRegistrationID", value);
		}
	}

	public static bool EmailDataSent {
		get {
			return PlayerPrefsX.GetBool ("EmailDataSent", false);
		}
		set {
			PlayerPrefsX.SetBool ("EmailDataSent", value);
		}
	}

	public static bool firstTimeSignIn {
		get {
			return PlayerPrefsX.GetBool ("firstTimeSignIn", false);
		}
		set {
			PlayerPrefsX.SetBool ("firstTimeSignIn", value);
		}
	}

	public static bool isFirstTimeStoreShown {
		get {
			return PlayerPrefsX.GetBool ("isFirstTimeStoreShown", false);
		}
		set {
			PlayerPrefsX.SetBool ("isFirstTimeStoreShown", value);
		}
	}

	/// <summary>
	/// Default 55 is returned until a value has been stored.
	/// </summary>
	public static int interstitialTimer {
		get {
			return PlayerPrefs.GetInt ("interstitialTimer", 55);
		}
		set {
			PlayerPrefs.SetInt ("interstitialTimer", value);
			PlayerPrefs.Save ();
		}
	}

	public static int matchesPlayed {
		get {
			return PlayerPrefs.GetInt ("Matches Played", 0);
		}
		set {
			PlayerPrefs.SetInt ("Matches Played", value);
			PlayerPrefs.Save ();
		}
	}

	/// <summary>
	/// GetInt with no default returns 0 for a missing key, so counters read this way start at 0.
	/// </summary>
	public static int SpinCount {
		get {
			return PlayerPrefs.GetInt ("SpinCount");
		}
		set {
			PlayerPrefs.SetInt ("SpinCount", value);
			PlayerPrefs.Save ();
		}
	}

	public static bool profileScreenShown {
		get {
			return PlayerPrefsX.GetBool ("profileScreenShown", false);
		}
		set {
			PlayerPrefsX.SetBool ("profileScreenShown", value);
			// PlayerPrefsX.SetBool is followed by PlayerPrefs.Save, which flushes it together with
			// any other pending writes.
			PlayerPrefs.Save ();
		}
	}

	public static string myName {
		get {
			return PlayerPrefs.GetString ("myName", "Guest");
		}
		set {
			PlayerPrefs.SetString ("myName", value);
			PlayerPrefs.Save ();
		}
	}

	public static string MyPlayerID {
		get {
			return PlayerPrefs.GetString ("MyPlayerID", string.Empty);
		}
		set {
			PlayerPrefs.SetString ("MyPlayerID", value);
			PlayerPrefs.Save ();
		}
	}

	public static string MyEmailID {
		get {
			return PlayerPrefs.GetString ("MyEmailID", string.Empty);
		}
		set {
			PlayerPrefs.SetString ("MyEmailID", value);
			PlayerPrefs.Save ();
		}
	}

	#endregion

	#region  -----Store Stuff-----

	/// <summary>
	/// get or set the Current used Bat with BatVariations Enum
	/// </summary>
	public static BatVariations currentUsedBat {
		get {
			// Stored as an integer ID 0 to 5 in the order of these cases; an unknown stored value
			// reads back as WoodenPlank, and the setter maps unknown enum values to 0, so the
			// getter and setter must change together.
			switch (PlayerPrefs.GetInt ("currentBatID", 0)) {
			case 0:
				return BatVariations.WoodenPlank;
			case 1:
				return BatVariations.DhobiBat;
			case 2:
				return BatVariations.MetalPipe;
			case 3:
				return BatVariations.PlasticToy;
			case 4:
				return BatVariations.RookieBat;
			case 5:
				return BatVariations.SuperBat;
			default:
					return BatVariations.WoodenPlank;
			}
		}
		set {
			switch (value) {
			case BatVariations.WoodenPlank:
				PlayerPrefs.SetInt ("currentBatID", 0);
				break;
			case BatVariations.DhobiBat:
				PlayerPrefs.SetInt ("currentBatID", 1);
				break;
			case BatVariations.MetalPipe:
				PlayerPrefs.SetInt ("currentBatID", 2);
				break;
			case BatVariations.PlasticToy:
				PlayerPrefs.SetInt ("currentBatID", 3);
				break;
			case BatVariations.RookieBat:
				PlayerPrefs.SetInt ("currentBatID", 4);
				break;
			case BatVariations.SuperBat:
				PlayerPrefs.SetInt ("currentBatID", 5);
				break;
			default:
				PlayerPrefs.SetInt ("currentBatID", 0);
				break;
			}
		}
	}

	/// <summary>
	/// gets or sets the current used Ball with BallVariations enum
	/// </summary>
	public static BallVariations currentUsedBall {
		get {
			// Same scheme as the bat: IDs 0 to 4 in case order, with unknown IDs or enum values
			// falling back to OverUsedTennisBall and 0.
			switch (PlayerPrefs.GetInt ("currentBallID", 0)) {
			case 0:
				return BallVariations.OverUsedTennisBall;
			case 1:
				return BallVariations.TwoPatternBall;
			case 2:
				return BallVariations.SoftRubberBall;
			case 3:
				return BallVariations.HardRubberBall;
			case 4:
				return BallVariations.BestQualityCricketBall;
			default:
					return BallVariations.OverUsedTennisBall;	// tennis
			}
		}
		set {
			switch (value) {
			case BallVariations.OverUsedTennisBall:
				PlayerPrefs.SetInt ("currentBallID", 0);
				break;
			case BallVariations.TwoPatternBall:
				PlayerPrefs.SetInt ("currentBallID", 1);
				break;
			case BallVariations.SoftRubberBall:
				PlayerPrefs.SetInt ("currentBallID", 2);
				break;
			case BallVariations.HardRubberBall:
				PlayerPrefs.SetInt ("currentBallID", 3);
				break;
			case BallVariations.BestQualityCricketBall:
				PlayerPrefs.SetInt ("currentBallID", 4);
				break;
			default:
				PlayerPrefs.SetInt ("currentBallID", 0);
				break;
			}
		}
	}

	/// <summary>
	/// gets or sets the current used stumps with StumpVariations enum
	/// </summary>
	public static StumpVariations CurrentUsedStumps {
		get {
			switch (PlayerPrefs.GetInt ("currentStumpID", 0)) {
			case 0:
				return StumpVariations.Sticks;
			case 1:
				return StumpVariations.Tyre;
			case 2:
				return StumpVariations.Bricks;
			case 3:
				return StumpVariations.Basket;
			default:
					return StumpVariations.Sticks;
			}
		}
		set {
			// Cases are listed in a different order but map Sticks 0, Tyre 1, Bricks 2 and Basket
			// 3, matching the getter.
			switch (value) {
			case StumpVariations.Basket:
				PlayerPrefs.SetInt ("currentStumpID", 3);
				break;
			case StumpVariations.Bricks:
				PlayerPrefs.SetInt ("currentStumpID", 2);
				break;
			case StumpVariations.Sticks:
				PlayerPrefs.SetInt ("currentStumpID", 0);
				break;
			case StumpVariations.Tyre:
				PlayerPrefs.SetInt ("currentStumpID", 1);
				break;
			default:
				PlayerPrefs.SetInt ("currentStumpID", 0);
				break;
			}
		}
	}

	#endregion

	#region  -----Game Simulation Related-----

	/// <summary>
	/// Reads true until it is explicitly stored as false.
	/// </summary>
	public static bool isTutorialAtFirstGameplay {
		get {
			return PlayerPrefsX.GetBool ("isTutorialAtFirstGameplay", true);
		}
		set {
			PlayerPrefsX.SetBool ("isTutorialAtFirstGameplay", value);
		}
	}

	/// <summary>
	/// Each tournament and gully venue has its own flag under its own key, all reading true until
	/// set false.
	/// </summary>
	public static bool showTour1NameEdits {
		get {
			return PlayerPrefsX.GetBool ("showTour1NameEdits", true);
		}
		set {
			PlayerPrefsX.SetBool ("showTour1NameEdits", value);
		}
	}

	public static bool showTour2NameEdits {
		get {
			return PlayerPrefsX.GetBool ("showTour2NameEdits", true);
		}
		set {
			PlayerPrefsX.SetBool ("showTour2NameEdits", value);
		}
	}

	public static bool showTour3NameEdits {
		get {
			return PlayerPrefsX.GetBool ("showTour3NameEdits", true);
		}
		set {
			PlayerPrefsX.SetBool ("showTour3NameEdits", value);
		}
	}

	public static bool showTour4NameEdits {
		get {
			return PlayerPrefsX.GetBool ("showTour4NameEdits", true);
		}
		set {
			PlayerPrefsX.SetBool ("showTour4NameEdits", value);
		}
	}

	public static bool showTour5NameEdits {
		get {
			return PlayerPrefsX.GetBool ("showTour5NameEdits", true);
		}
		set {
			PlayerPrefsX.SetBool ("showTour5NameEdits", value);
		}
	}

	public static bool showTour6NameEdits {
		get {
			return PlayerPrefsX.GetBool ("showTour6NameEdits", true);
		}
		set {
			PlayerPrefsX.SetBool ("showTour6NameEdits", value);
		}
	}

	public static bool showGully1NameEdits {
		get {
			return PlayerPrefsX.GetBool ("showGully1NameEdits", true);
		}
		set {
			PlayerPrefsX.SetBool ("showGully1NameEdits", value);
		}
	}

	public static bool showGully2NameEdits {
		get {
			return PlayerPrefsX.GetBool ("showGully2NameEdits", true);
		}
		set {
			PlayerPrefsX.SetBool ("showGully2NameEdits", value);
		}
	}

	public static bool showGully3NameEdits {
		get {
			return PlayerPrefsX.GetBool ("showGully3NameEdits", true);
		}
		set {
			PlayerPrefsX.SetBool ("showGully3NameEdits", value);
		}
	}


	public static bool isTutorialStartedFromMenu {
		get {
			return PlayerPrefsX.GetBool ("isTutorialStartedFromMenu", false);
		}
		set {
			PlayerPrefsX.SetBool ("isTutorialStartedFromMenu", value);
		}
	}

	public static bool isTeamNamesShown {
		get {
			return PlayerPrefsX.GetBool ("isTeamNamesShown", false);
		}
		set {
			PlayerPrefsX.SetBool ("isTeamNamesShown", value);
		}
	}

	// picks the first equipped bat, ball and stumps from the store state
	public static void GetEquipment ()
	{
		// Status 2 is treated as equipped; the first match in each chain wins, and if no item has
		// status 2 the stored choice is left unchanged. Each assignment goes through the property
		// setters, which write the ID without calling Save.
		if (StoreConstants.Bat1Status == 2) {
			currentUsedBat = BatVariations.WoodenPlank;
		} else if (StoreConstants.Bat2Status == 2) {
			currentUsedBat = BatVariations.DhobiBat;
		} else if (StoreConstants.Bat3Status == 2) {
			currentUsedBat = BatVariations.MetalPipe;
		} else if (StoreConstants.Bat4Status == 2) {
			currentUsedBat = BatVariations.PlasticToy;
		} else if (StoreConstants.Bat5Status == 2) {
			currentUsedBat = BatVariations.RookieBat;
		} else if (StoreConstants.Bat6Status == 2) {
			currentUsedBat = BatVariations.SuperBat;
		}

		if (StoreConstants.Ball1Status == 2) {
			currentUsedBall = BallVariations.OverUsedTennisBall;
		} else if (StoreConstants.Ball2Status == 2) {
			currentUsedBall = BallVariations.TwoPatternBall;
		} else if (StoreConstants.Ball3Status == 2) {
			currentUsedBall = BallVariations.SoftRubberBall;
		} else if (StoreConstants.Ball4Status == 2) {
			currentUsedBall = BallVariations.HardRubberBall;
		} else if (StoreConstants.Ball5Status == 2) {
			currentUsedBall = BallVariations.BestQualityCricketBall;
		}

		if (StoreConstants.Stumps1Status == 2) {
			CurrentUsedStumps = StumpVariations.Sticks;
		} else if (StoreConstants.Stumps2Status == 2) {
			CurrentUsedStumps = StumpVariations.Tyre;
		} else if (StoreConstants.Stumps3Status == 2) {
			CurrentUsedStumps = StumpVariations.Bricks;
		} else if (StoreConstants.Stumps4Status == 2) {
			CurrentUsedStumps = StumpVariations.Basket;
		}
	}

	public static bool soundsEnabled {
		get {
			return PlayerPrefsX.GetBool ("soundsEnabled", true);
		}
		set {
			PlayerPrefsX.SetBool ("soundsEnabled", value);
		}
	}

	#endregion

	#region constant strings

	public static string MOPUB_ANDROID_PHONE_BANNER_ID = "YOUR_MOPUB_ANDROID_PHONE_BANNER_ID";
	public static string MOPUB_ANDROID_TAB_BANNER_ID = "YOUR_MOPUB_ANDROID_TAB_BANNER_ID";
	public static string MOPUB_ANDROID_PHONE_INTER_ID = "YOUR_MOPUB_ANDROID_PHONE_INTER_ID";
	public static string MOPUB_ANDROID_TAB_INTER_ID = "YOUR_MOPUB_ANDROID_TAB_INTER_ID";
	public const string bestScoreLBID = "YOUR_LEADERBOARD_ID";
	public static string MOPUB_ANDROID_PHONE_EXIT_ID = "YOUR_MOPUB_ANDROID_PHONE_EXIT_ID";
	public static string MOPUB_ANDROID_TAB_EXIT_ID = "YOUR_MOPUB_ANDROID_TAB_EXIT_ID";
	public static string MOPUB_IOS_PHONE_BANNER_ID = string.Empty;
	public static string MOPUB_IOS_TAB_BANNER_ID = string.Empty;
	public const string unityRewardZoneID = "gullyCricketAndroidRewardedAds";
	public const string unityGameID = "YOUR_UNITY_GAME_ID";
	public static string Rate_Us_Link = "market://details?id=com.ralnovan.gullycricket";
	public static string More_Games_Link = "http://www.moregames.example/?utm_source=game&utm_medium=gully_cricket_android&utm_campaign=android_more_games";
	public const string Interstitial_Frequency_Link = "http://s01.adsettings.example/games/init?game_id=gully_cricket_android_1_8";

	public static bool ShowTourneyScreen { get; set; }

	#endregion

	internal static int SpinVideosWatched {
		get {
			return PlayerPrefs.GetInt ("SpinVideosWatched");
		}
		set {
			PlayerPrefs.SetInt ("SpinVideosWatched", value);
		}
	}

	internal static int RateUsArcadeCounter {
		get {
			return PlayerPrefs.GetInt ("RateUsArcadeCounter");
		}
		set {
			PlayerPrefs.SetInt ("RateUsArcadeCounter", value);
		}
	}

	internal static int RateUsTourneyGKRCounter {
		get {
			return PlayerPrefs.GetInt ("RateUsTourneyGKRCounter");
		}
		set {
			PlayerPrefs.SetInt ("RateUsTourneyGKRCounter", value);
		}
	}

	/// <summary>
	/// One file per tournament, named by its index field in two digits; index 3 writes
	/// GC_Tourneys_03.xml. LoadTourneyProgress reads files 00 to 14 by list position, so each index
	/// must equal its position.
	/// </summary>
	public static void PersistTourneyProgress ()
	{
		foreach (TournamentInfo t in tournaMents) {
			XMLOP.Serialize (t, Application.persistentDataPath + "/GC_Tourneys_" + string.Format ("{0:00}", t.index) + ".xml");
		}
	}

	public static void LoadTourneyProgress ()
	{
		// Replaces the whole list, so any in-memory progress not yet persisted is dropped.
		tournaMents = new List<TournamentInfo> ();
		for (int i = 0; i < 15; i++) {
			TournamentInfo t = XMLOP.Deserialize<TournamentInfo> (Application.persistentDataPath + "/GC_Tourneys_" + string.Format ("{0:00}", i) + ".xml");
			tournaMents.Add (t);
		}
	}

	/// <summary>
	/// Offline grace counters used by HasExhaustedGracePlays; each starts at 0 while its key is
	/// missing.
	/// </summary>
	public static int TourneyGKROfflineCount {
		get {
			return PlayerPrefs.GetInt ("TourneyGKROfflineCount");
		}
		set {
			PlayerPrefs.SetInt ("TourneyGKROfflineCount", value);
		}
	}

	public static int Arcade1WOfflineCount {
		get {
			return PlayerPrefs.GetInt ("Arcade1WOfflineCount");
		}
		set {
			PlayerPrefs.SetInt ("Arcade1WOfflineCount", value);
		}
	}

	public static int Arcade5WOfflineCount {
		get {
			return PlayerPrefs.GetInt ("Arcade5WOfflineCount");
		}
		set {
			PlayerPrefs.SetInt ("Arcade5WOfflineCount", value);
		}
	}

	/// <summary>
	/// Number of offline plays each counter allows before HasExhaustedGracePlays refuses.
	/// </summary>
	public const int GRACE_PLAYS_ALLOWED = 3;

	public static TournamentInfo GetOriginalTournamentFromResourcesFile (int i)
	{
		// Resources asset names match the persistent file names without the extension; i = 7 loads
		// GC_Tourneys_07. A fresh object is parsed on each call, so every caller gets its own
		// copy.
		return XMLOP.DeserializeXMLString<TournamentInfo> (Resources.Load<TextAsset> (string.Format ("GC_Tourneys_{0:00}", i)).text);
	}

	// returns the string to display for IAP popup presentation
	public static string GetEarnedBoughtStr (int cost)
	{
		// Example: with 100 earned coins, a cost of 100 gives "Earned" and a cost of 101 gives
		// "Bought".
		if (cost <= GameConstants.EarnedCoins) {
			return "Earned";
		} else {
			return "Bought";
		}

	}

	// earned coins
	public static int EarnedCoins {
		get {
			return PlayerPrefs.GetInt ("EarnedCoins", 0);
		}
		set {
			PlayerPrefs.SetInt ("EarnedCoins", value);
			PlayerPrefs.Save ();
		}
	}

	// counter - to show update pop up only x number of times
	public static int UpdatePopupCont {
		get {
			return PlayerPrefs.GetInt ("UpdatePopupCont", 0);
		}
		set {
			PlayerPrefs.SetInt ("UpdatePopupCont", value);
			PlayerPrefs.Save ();
		}
	}
}
