/*
 * Declares a match won and moves to the end scene. While enabled, it listens for "initscore" ball
 * events and "matchresult" strings. In tournament or gully modes, a ball whose runsScored reaches
 * the opponent target counts as a win. A "Win" message records the win, updates stats and daily
 * challenges, and loads the end scene two seconds later.
 */
using UnityEngine;

	public class WinScript : MonoBehaviour
	{

		void OnEnable ()
		{
			Debug.Log ("WIN SCRIPT ON ENABLE");
			Messenger.AddListener<BallDeliveredEvent> ("initscore", new Callback<BallDeliveredEvent> (onBallDeliveredFunction));
			Messenger.AddListener<string> ("matchresult", Win);

			Messenger.MarkAsPermanent ("initscore");
			Messenger.MarkAsPermanent ("matchresult");

		}

		void OnDisable ()
		{
			Debug.Log ("WIN SCRIPT ON DISABLE");
			// A new delegate for the same method and target compares equal to the one added in
			// OnEnable, so this removes that listener.
			Messenger.RemoveListener<BallDeliveredEvent> ("initscore", new Callback<BallDeliveredEvent> (onBallDeliveredFunction));
			Messenger.RemoveListener<string> ("matchresult", Win);


		}


		void onBallDeliveredFunction (BallDeliveredEvent e)
		{
			Debug.Log ("CHECK" + e.runsScored);
			if (GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode
				|| GameConstants.currentParentMode == GameConstants.GameModes.GullyKaRajaMode
				) {
				// For example, with a target of 50, a runsScored of 50 wins and 49 does not.
				if (e.runsScored >= TournamentSettings.opponentTarget) {
					Win ("Win");
				}
			}
		}

		void Win (string s)
		{
			GAHelper.LogEvent ("End Screen", "Match Ended");
			// Any string other than "Win" leaves everything unchanged here.
			if (s == "Win") {
				MatchConstants.isCurrentMatchWin = true;
				CareerStatsScript.matchesWon++;
				Messenger.Broadcast<int>("DAILY_CHALLENGES_WICKETS_LOST", MatchPlay.GetWicketsLost());

				if (GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode) {
					gaMatchWinFunction ();
				} else if (GameConstants.currentParentMode == GameConstants.GameModes.GullyKaRajaMode) {
					gaGullyWinFunction ();
				}

				// Match Won
				Invoke ("LoadEndScene", 2);
			}
		}

		void LoadEndScene ()
		{
			Application.LoadLevel ("EndScene");
		}

		void gaGullyWinFunction ()
		{
		}

		void gaMatchWinFunction ()
		{
		}
	}
