/*
 * Exposes career totals as static properties stored in PlayerPrefs, saving on every write. Some
 * setters also raise achievement flags on AchievementsScript when the new total reaches a
 * threshold.
 */
using UnityEngine;

public class CareerStatsScript : MonoBehaviour {

	public static int FoursHit {
		get{ 
			// An unset key reads as 0.
			return PlayerPrefs.GetInt ("FoursHit");
		}
		set{ 
			// Example: setting 30 marks the 25-fours achievement, while setting exactly 75 marks
			// both the 25 and the 75 achievements.
			if (value >= 25 && value <= 75) {
				AchievementsScript.is25FoursHitCompleted = true;
			}
			if (value >= 75) {
				AchievementsScript.is75FoursHitCompleted = true;
			}
			PlayerPrefs.SetInt ("FoursHit", value);	
			PlayerPrefs.Save ();
		}
	}

	public static int SixesHit {
		get{ 
			return PlayerPrefs.GetInt ("SixesHit");
		}
		set{ 
			if (value >= 15 && value <= 50) {
				AchievementsScript.is15SixesHitCompleted = true;
			}
			if (value >= 50) {
				AchievementsScript.is50SixesHitCompleted = true;
			}
			PlayerPrefs.SetInt ("SixesHit", value);	
			PlayerPrefs.Save ();
		}
	}

	public static int matchesPlayed {
		get{ 
			return PlayerPrefs.GetInt ("matchesPlayed");
		}
		set{ 
			PlayerPrefs.SetInt ("matchesPlayed", value);	
			PlayerPrefs.Save ();
		}
	}

	public static int ObjectsHit {
		get
		{
			return PlayerPrefs.GetInt ("ObjectsHit", 0);
		}
		set
		{
			PlayerPrefs.SetInt ("ObjectsHit", value);
			PlayerPrefs.Save ();
		}
	}

	public static int matchesWon {
		get{ 
			return PlayerPrefs.GetInt ("matchesWon");
		}
		set{ 
			if (value >= 40 && value <= 85) {
				AchievementsScript.is40MatchesWonCompleted = true;
			}
			if (value >= 85) {
				AchievementsScript.is85MatchesWonCompleted = true;
			}
			PlayerPrefs.SetInt ("matchesWon", value);	
			PlayerPrefs.Save ();
		}
	}

	public static int totalRunsScored {
		get{ 
			return PlayerPrefs.GetInt ("totalRunsScored");
		}
		set{ 
			if (value >= 200 && value <= 500) {
				AchievementsScript.is200RunsScoredCompleted = true;
			}
			if (value >= 500) {
				AchievementsScript.is500RunsScoredCompleted = true;
			}
			PlayerPrefs.SetInt ("totalRunsScored", value);	
			PlayerPrefs.Save ();
		}
	}

}
