/*
 * Drives the arcade match HUD, subscribing to the "initscore" message on enable and choosing which
 * panel and score label show for the current arcade mode. Start writes the opening text, and each
 * delivered ball rewrites the balls, wickets and score. ArcadeMode1 shows runs over wickets lost
 * with limited balls, while ArcadeMode2 has unlimited balls, a plain score and a best-score line
 * fed by the static myBest.
 */
using UnityEngine;
using UnityEngine.UI;

public class ArcadeMatchUIScript : MonoBehaviour
{
		public Text ballsWicketsText,runsScoredText,runsScoredText2;
		public GameObject scorePanel, arcadePanel;

	/// <summary>
	/// Static, so every instance shares it and it outlives this object; in this file it is raised
	/// only in ArcadeMode2.
	/// </summary>
	public static int myBest;
	public static int worldsBest;
	public Text lblBestScores;

	void OnEnable()
		{
        Debug.Log("PARENT MODE"+GameConstants.currentParentMode);
				Messenger.AddListener<BallDeliveredEvent> ("initscore", onBallDeliveredFunction);

				Messenger.MarkAsPermanent ("initscore");
		// The panels switch only under ArcadeMode; in other parent modes they keep their scene
		// defaults.
		if (GameConstants.currentParentMode == GameConstants.GameModes.ArcadeMode) {
						if (GameConstants.currentMode == ModesEnum.ArcadeMode1) {
								scorePanel.SetActive (true);
								arcadePanel.SetActive (false);
								runsScoredText.gameObject.SetActive (true);
								runsScoredText2.gameObject.SetActive (false);
						} else if (GameConstants.currentMode == ModesEnum.ArcadeMode2) {
								scorePanel.SetActive (false);
								arcadePanel.SetActive (true);
								runsScoredText.gameObject.SetActive (false);
								runsScoredText2.gameObject.SetActive (true);
						}
				}

		UpdateBestStats ();
		}
	
	/// <summary>
	/// Both best values are written whatever show is; show only sets visibility, and a null label
	/// skips the whole update.
	/// </summary>
	void UpdateBestStats(bool show = true)
	{
		if (lblBestScores != null)
		{
			lblBestScores.text = string.Format("Your best - {0}  World's best - {1}", myBest, worldsBest);
			lblBestScores.gameObject.SetActive (show);
		}
	}



	void OnDisable()
	{
				Messenger.RemoveListener<BallDeliveredEvent> ("initscore",onBallDeliveredFunction);
	}

		// Use this for initialization
		void Start ()
		{
		if (GameConstants.currentMode == ModesEnum.ArcadeMode1) {
						ballsWicketsText.text = "Balls Remaining: " + (TournamentSettings.totalBallsAvailable) + "         Wickets Remaining: " + (TournamentSettings.totalWicketsAvailable);
						runsScoredText.text = "0/0";
				} else if (GameConstants.currentMode == ModesEnum.ArcadeMode2) {
			ballsWicketsText.gameObject.SetActive(false);
						if (runsScoredText2 != null) {
								runsScoredText2.text = "Score : 0";
						}
				}
		}

	void onBallDeliveredFunction(BallDeliveredEvent e)
	{
		if (GameConstants.currentMode == ModesEnum.ArcadeMode1) {
						ballsWicketsText.text = "Balls Remaining: " + (MatchManagerScript.totalBallsAvailable) + "         Wickets Remaining: " + (MatchManagerScript.totalWicketsAvailable);
						// Shows runs over wickets lost, which is the starting wicket count minus
						// what remains: 45 runs with 10 wickets at start and 7 left reads "45/3".
						runsScoredText.text = e.runsScored.ToString () + "/" + (TournamentSettings.totalWicketsAvailable - MatchManagerScript.totalWicketsAvailable);
				} else if (GameConstants.currentMode == ModesEnum.ArcadeMode2) {
						ballsWicketsText.text = "Balls Remaining: Unlimited         Wickets Remaining: " + (MatchManagerScript.totalWicketsAvailable);
						runsScoredText2.text = "Score : " + e.runsScored.ToString ();
			// Keeps the maximum: with myBest at 40, a delivery reporting 52 lifts it to 52, and a
			// later 30 leaves it at 52.
			myBest = Mathf.Max(e.runsScored, myBest);
			UpdateBestStats();
				}
	}
}
