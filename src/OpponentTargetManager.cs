/*
 * Keeps the opponent's target in a static field. getOpponentScore picks the saved min and max
 * target arrays for the current tournament or gully mode, indexes them by that mode's opponent
 * match number, and stores a random target between the two. umpireHiredHandler then lowers
 * whatever target is currently stored.
 */
using UnityEngine;

	public class OpponentTargetManager : MonoBehaviour
	{

		public static int OPPONENT_TARGET;


		public static int getOpponentScore ()
		{

			if (GameConstants.currentMode == ModesEnum.TournamentCup1) {
				getTournamentScore ("Tournament 1", MatchConstants.tournament1OpponentMatchNumber);
			} else if (GameConstants.currentMode == ModesEnum.TournamentCup2) {
				getTournamentScore ("Tournament 2", MatchConstants.tournament2OpponentMatchNumber);
			} else if (GameConstants.currentMode == ModesEnum.TournamentCup3) {
				getTournamentScore ("Tournament 3", MatchConstants.tournament3OpponentMatchNumber);
			} else if (GameConstants.currentMode == ModesEnum.TournamentCup4) {
				getTournamentScore ("Tournament 4", MatchConstants.tournament4OpponentMatchNumber);
			} else if (GameConstants.currentMode == ModesEnum.TournamentCup5) {
				getTournamentScore ("Tournament 5", MatchConstants.tournament5OpponentMatchNumber);
			} else if (GameConstants.currentMode == ModesEnum.TournamentCup6) {
				getTournamentScore ("Tournament 6", MatchConstants.tournament6OpponentMatchNumber);           
			} else if (GameConstants.currentMode == ModesEnum.Gully1) {
				getTournamentScore ("Gully 1", MatchConstants.gully1OpponentMatchNumber);           
			} else if (GameConstants.currentMode == ModesEnum.Gully2) {
				getTournamentScore ("Gully 2", MatchConstants.gully2OpponentMatchNumber);           
			} else if (GameConstants.currentMode == ModesEnum.Gully3) {
				getTournamentScore ("Gully 3", MatchConstants.gully3OpponentMatchNumber);
			} 

			// For any other mode no draw happens, and the previous target is returned; it is 0 if
			// a target was never set.
			return OPPONENT_TARGET;

		}

		public static void getTournamentScore (string t_name, int match)
		{

			Debug.Log ("OPPONENT TARGET MATCH NUMBER" + match);

			// match indexes both saved arrays, so each array must have more than match entries.
			int minScore = PlayerPrefsX.GetIntArray (t_name + " Min Targets") [match];
			// The integer Random.Range used below never returns the max; for example, min 30 and
			// max 40 gives 30 to 39, and equal bounds give min.
			int maxScore = PlayerPrefsX.GetIntArray (t_name + " Max Targets") [match];

			// Assigns a random score between min and max score
			OPPONENT_TARGET = Random.Range (minScore, maxScore);
		}

		public static void umpireHiredHandler ()
		{
			// The 20% cut is rounded up; for example, a target of 47 gives 0.2 × 47 = 9.4, rounded
			// to 10, leaving 37. Repeated calls keep lowering the target.
			int twentyPercent = Mathf.CeilToInt (0.2f * OPPONENT_TARGET);
			OPPONENT_TARGET -= twentyPercent;

		}

	}
