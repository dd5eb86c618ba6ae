/*
 * Turns stored achievement flags into Play Games unlock requests. Gameplay code sets the static
 * bool properties, and each one is kept in a PlayerPrefsX entry whose key is the property's own
 * name. While this component is enabled, it listens for the "showachievements" message. When the
 * message arrives, logAchievements reads the flags and calls unlockAchievement for each one that
 * is true. Nothing in this class sets a flag back to false or records that an unlock was already
 * sent, so every message sends every earned achievement again.
 */
using UnityEngine;

/// <summary>
/// The persistent state lives in static properties, so gameplay scripts can set it without an
/// instance; only the listener and logAchievements need this component present and enabled.
/// </summary>
public class AchievementsScript : MonoBehaviour {

	void OnEnable () {

		// Registering here and unregistering in OnDisable ties message delivery to the enabled
		// state: a disabled component gets no "showachievements" calls.
		Messenger.AddListener<string>("showachievements", logAchievements);
		Messenger.MarkAsPermanent("showachievements");
	
	}
	void OnDisable(){

		// Passes the same method group that OnEnable added, so the handler that was registered is
		// the one removed.
		Messenger.RemoveListener<string>("showachievements", logAchievements);

	}

	/// <summary>
	/// Passes the id string unchanged to Prime31.PlayGameServices.unlockAchievement, with the
	/// second argument always true, so every unlock request from this class uses the same call
	/// form.
	/// </summary>
	public void unlockAchievement( string id ){

		Prime31.PlayGameServices.unlockAchievement( id, true );	

	}

	/// <summary>
	/// The string argument is never read. Its type matches the Messenger listener signature, and
	/// the default value lets code call logAchievements() directly.
	/// </summary>
	public void logAchievements(string s=""){ 

		// Each check is independent, so every true flag produces one request per call, in the
		// order written. Example: with only is25FoursHitCompleted and is15SixesHitCompleted true,
		// the calls are GOOD_FOUR then SAFE_SIX, and calling again sends both again.
		if (is25FoursHitCompleted) {  unlockAchievement("ACHIEVEMENT_ID_GOOD_FOUR"); }
		if (is75FoursHitCompleted) {  unlockAchievement("ACHIEVEMENT_ID_FIERCE_FOUR"); }
		if (is15SixesHitCompleted) {  unlockAchievement("ACHIEVEMENT_ID_SAFE_SIX"); }
		if (is50SixesHitCompleted) {  unlockAchievement("ACHIEVEMENT_ID_STRONG_SIX"); }
		if (is40MatchesWonCompleted) {  unlockAchievement("ACHIEVEMENT_ID_WINNER"); }
		if (is85MatchesWonCompleted) {  unlockAchievement("ACHIEVEMENT_ID_CHAMPION"); }
		if (is200RunsScoredCompleted) {  unlockAchievement("ACHIEVEMENT_ID_RUN_COMMITTEE"); }
		if (is500RunsScoredCompleted) {  unlockAchievement("ACHIEVEMENT_ID_SENIOR_RUN_COMMITTEE"); }
		if (is20ObjectsHitCompleted) {  unlockAchievement("ACHIEVEMENT_ID_OBJECTS_SMASHER"); }
		if (is50ObjectsHitCompleted) {  unlockAchievement("ACHIEVEMENT_ID_OBJECTS_CRUSHER"); }
		if (is20RematchesUsedCompleted) {  unlockAchievement("ACHIEVEMENT_ID_REMATCH_PLEASE"); }
		if (is50RematchesUsedCompleted) {  unlockAchievement("ACHIEVEMENT_ID_MORE_REMATCH_PLEASE"); }
		if (isMaiKaLaalCompleted) { unlockAchievement("ACHIEVEMENT_ID_MAI_KA_LAAL"); }
		if (isBaapKaAshirwadCompleted){ unlockAchievement("ACHIEVEMENT_ID_BAAP_KA_ASHIRWAD"); }
		if (isDushmanKiGullyCompleted){ unlockAchievement("ACHIEVEMENT_ID_DUSHMAN_KI_GULLY"); }
		if (isGully1CompletedAchieved){ unlockAchievement("ACHIEVEMENT_ID_GULLY_MASTER"); }
		if (isGully2CompletedAchieved){ unlockAchievement("ACHIEVEMENT_ID_SENIOR_GULLY_MASTER"); }
		if (isGully3CompletedAchieved){ unlockAchievement("ACHIEVEMENT_ID_CHAMPION_OF_GULLY"); }
		if (isCostliestBatPurchasedAchieved){ unlockAchievement("ACHIEVEMENT_ID_BUY_COSTLY_BAT"); }
		if (isHireUmpireTenTimesAchieved){ unlockAchievement("ACHIEVEMENT_ID_HIRE_PLEASE"); }
		if (isHit3SixesinRowAchieved){ unlockAchievement("ACHIEVEMENT_ID_THREE_SIXES_IN_ROW"); }
		if (isHit3FoursinRowAchieved){ unlockAchievement("ACHIEVEMENT_ID_THREE_FOURS_IN_ROW"); }
		if (isWinAllModesAchieved){ unlockAchievement("ACHIEVEMENT_ID_LIVING_LEGEND"); }

		// The three flags checked last are the ones whose setters do not call PlayerPrefs.Save.
		if (isDiwaliDhurandarCompleted) { unlockAchievement("ACHIEVEMENT_ID_DIWALI_DHURANDAR"); }


		if (isNavratriHeroesCompleted) {  unlockAchievement("ACHIEVEMENT_ID_NAVRATRI_HEROES"); }
		if (isGaneshSenaCompleted) { unlockAchievement("ACHIEVEMENT_ID_GANESH_SENA"); }

	}


	/// <summary>
	/// The key string must match the one read in the getter and written in the setter; renaming one
	/// without the other separates the property from its stored value. This setter and the next two
	/// do not call PlayerPrefs.Save, so the write reaches disk only when Unity saves prefs later,
	/// such as on a normal quit.
	/// </summary>
	public static bool isDiwaliDhurandarCompleted{
		get{ 
			return PlayerPrefsX.GetBool ("isDiwaliDhurandarCompleted");
		}
		set{ 
			PlayerPrefsX.SetBool ("isDiwaliDhurandarCompleted",value);
		}
	} 

	public static bool isNavratriHeroesCompleted{
		get{ 
			return PlayerPrefsX.GetBool ("isNavratriHeroesCompleted");
		}
		set{ 
			PlayerPrefsX.SetBool ("isNavratriHeroesCompleted",value);
		}
	} 

	public static bool isGaneshSenaCompleted{
		get{ 
			return PlayerPrefsX.GetBool ("isGaneshSenaCompleted");
		}
		set{ 
			PlayerPrefsX.SetBool ("isGaneshSenaCompleted",value);
		}
	} 


	/// <summary>
	/// From here on, each setter calls PlayerPrefs.Save straight after the write, so an earned flag
	/// is on disk even if the app is killed before it quits normally.
	/// </summary>
	public static bool is25FoursHitCompleted{
		get{ 
			return PlayerPrefsX.GetBool ("is25FoursHitCompleted");
		}
		set{ 
			PlayerPrefsX.SetBool ("is25FoursHitCompleted",value);
			PlayerPrefs.Save (); 
		}
	}  
	public static bool is75FoursHitCompleted{
		get{ 
			return PlayerPrefsX.GetBool ("is75FoursHitCompleted");
		}
		set{ 
			PlayerPrefsX.SetBool ("is75FoursHitCompleted",value);
			PlayerPrefs.Save (); 
		}
	}   
	public static bool is15SixesHitCompleted{
		get{ 
			return PlayerPrefsX.GetBool ("is15SixesHitCompleted");
		}
		set{ 
			PlayerPrefsX.SetBool ("is15SixesHitCompleted",value);
			PlayerPrefs.Save (); 
		}
	}   
	public static bool is50SixesHitCompleted{
		get{ 
			return PlayerPrefsX.GetBool ("is50SixesHitCompleted");
		}
		set{ 
			PlayerPrefsX.SetBool ("is50SixesHitCompleted",value);
			PlayerPrefs.Save (); 
		}
	}  
	public static bool is40MatchesWonCompleted{
		get{ 
			return PlayerPrefsX.GetBool ("is40MatchesWonCompleted");
		}
		set{ 
			PlayerPrefsX.SetBool ("is40MatchesWonCompleted",value);
			PlayerPrefs.Save (); 
		}
	}  
	public static bool is85MatchesWonCompleted{
		get{ 
			return PlayerPrefsX.GetBool ("is85MatchesWonCompleted");
		}
		set{ 
			PlayerPrefsX.SetBool ("is85MatchesWonCompleted",value);
			PlayerPrefs.Save (); 
		}
	}  
	public static bool is200RunsScoredCompleted{
		get{ 
			return PlayerPrefsX.GetBool ("is200RunsScoredCompleted");
		}
		set{ 
			PlayerPrefsX.SetBool ("is200RunsScoredCompleted",value);
			PlayerPrefs.Save (); 
		}
	}     
	public static bool is500RunsScoredCompleted{
		get{ 
			return PlayerPrefsX.GetBool ("is500RunsScoredCompleted");
		}
		set{ 
			PlayerPrefsX.SetBool ("is500RunsScoredCompleted",value);
			PlayerPrefs.Save (); 
		}
	}  
	public static bool is20ObjectsHitCompleted{
		get{ 
			return PlayerPrefsX.GetBool ("is20ObjectsHitCompleted");
		}
		set{ 
			PlayerPrefsX.SetBool ("is20ObjectsHitCompleted",value);
			PlayerPrefs.Save (); 
		}
	}  
	public static bool is50ObjectsHitCompleted{
		get{ 
			return PlayerPrefsX.GetBool ("is50ObjectsHitCompleted");
		}
		set{ 
			PlayerPrefsX.SetBool ("is50ObjectsHitCompleted",value);
			PlayerPrefs.Save (); 
		}
	} 
	public static bool is20RematchesUsedCompleted{
		get{ 
			return PlayerPrefsX.GetBool ("is20RematchesUsedCompleted");
		}
		set{ 
			PlayerPrefsX.SetBool ("is20RematchesUsedCompleted",value);
			PlayerPrefs.Save (); 
		}
	}
	public static bool is50RematchesUsedCompleted{
		get{ 
			return PlayerPrefsX.GetBool ("is50RematchesUsedCompleted");
		}
		set{ 
			PlayerPrefsX.SetBool ("is50RematchesUsedCompleted",value);
			PlayerPrefs.Save (); 
		}
	}

	public static bool isMaiKaLaalCompleted{
		get{ 
			return PlayerPrefsX.GetBool ("isMaiKaLaalCompleted");
		}
		set{ 
			PlayerPrefsX.SetBool ("isMaiKaLaalCompleted",value);
			PlayerPrefs.Save (); 
		}
	}
	public static bool isBaapKaAshirwadCompleted{
		get{ 
			return PlayerPrefsX.GetBool ("isBaapKaAshirwadCompleted");
		}
		set{ 
			PlayerPrefsX.SetBool ("isBaapKaAshirwadCompleted",value);
			PlayerPrefs.Save (); 
		}
	}

	public static bool isDushmanKiGullyCompleted{
		get{ 
			return PlayerPrefsX.GetBool ("isDushmanKiGullyCompleted");
		}
		set{ 
			PlayerPrefsX.SetBool ("isDushmanKiGullyCompleted",value);
			PlayerPrefs.Save (); 
		}
	}
	/// <summary>
	/// In logAchievements the three gully flags map to GULLY_MASTER, SENIOR_GULLY_MASTER and
	/// CHAMPION_OF_GULLY; nothing here checks that they are set in order.
	/// </summary>
	public static bool isGully1CompletedAchieved{
		get{ 
			return PlayerPrefsX.GetBool ("isGully1CompletedAchieved");
		}
		set{ 
			PlayerPrefsX.SetBool ("isGully1CompletedAchieved",value);
			PlayerPrefs.Save (); 
		}
	}

	public static bool isGully2CompletedAchieved{
		get{ 
			return PlayerPrefsX.GetBool ("isGully2CompletedAchieved");
		}
		set{ 
			PlayerPrefsX.SetBool ("isGully2CompletedAchieved",value);
			PlayerPrefs.Save (); 
		}
	}
	public static bool isGully3CompletedAchieved{
		get{ 
			return PlayerPrefsX.GetBool ("isGully3CompletedAchieved");
		}
		set{ 
			PlayerPrefsX.SetBool ("isGully3CompletedAchieved",value);
			PlayerPrefs.Save (); 
		}
	}

	public static bool isPurhcaseMadeAchieved{
		get{ 
			return PlayerPrefsX.GetBool ("isPurhcaseMadeAchieved");
		}
		set{ 
			PlayerPrefsX.SetBool ("isPurhcaseMadeAchieved",value);
			PlayerPrefs.Save (); 
		}
	}
	public static bool isCostliestBatPurchasedAchieved{
		get{ 
			return PlayerPrefsX.GetBool ("isCostliestBatPurchasedAchieved");
		}
		set{ 
			PlayerPrefsX.SetBool ("isCostliestBatPurchasedAchieved",value);
			PlayerPrefs.Save (); 
		}
	}

	public static bool isHireUmpireTenTimesAchieved{
		get{ 
			return PlayerPrefsX.GetBool ("isHireUmpireTenTimesAchieved");
		}
		set{ 
			PlayerPrefsX.SetBool ("isHireUmpireTenTimesAchieved",value);
			PlayerPrefs.Save (); 
		}
	}  
	public static bool isHit3SixesinRowAchieved{
		get{ 
			return PlayerPrefsX.GetBool ("isHit3SixesinRowAchieved");
		}
		set{ 
			PlayerPrefsX.SetBool ("isHit3SixesinRowAchieved",value);
			PlayerPrefs.Save (); 
		}
	} 
	public static bool isHit3FoursinRowAchieved{
		get{ 
			return PlayerPrefsX.GetBool ("isHit3FoursinRowAchieved");
		}
		set{ 
			PlayerPrefsX.SetBool ("isHit3FoursinRowAchieved",value);
			PlayerPrefs.Save (); 
		}
	} 


	/// <summary>
	/// This is the last flag read by logAchievements, where it maps to LIVING_LEGEND.
	/// </summary>
	public static bool isWinAllModesAchieved{
		get{ 
			return PlayerPrefsX.GetBool ("isWinAllModesAchieved");
		}
		set{ 
			PlayerPrefsX.SetBool ("isWinAllModesAchieved",value);
			PlayerPrefs.Save (); 
		}
	} 


}
