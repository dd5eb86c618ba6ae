using UnityEngine;
using System.Collections;

/// <summary>
/// A moving target or street object the shot ball can hit for coins. A hit ball scores no runs, so
/// the target reports the ball itself once its coins are shown.
/// </summary>
public class Extras : MonoBehaviour
{
	public bool extraElementHit;
	public static bool movingExtraHit;
	public Animator ActionAnimator;
	public int coins = 10;
	public MatchPlay matchPlayer;
	public TutorialManager tutManager;

	/// <summary>
	/// The first target on show that has not been hit yet, or null.
	/// </summary>
	public static Extras FindTarget ()
	{
		foreach (Extras target in FindObjectsOfType<Extras> ()) {
			if (!target.extraElementHit) {
				return target;
			}
		}
		return null;
	}

	/// <summary>
	/// Both flags are set at once, before MatchPlay.SetRuns reads them for this ball.
	/// </summary>
	public void Hit ()
	{
		extraElementHit = true;
		movingExtraHit = true;
		ActionAnimator.SetInteger ("Action", 1);
		Debug.Log ("Moving target hit: " + name);
		StartCoroutine (ShowHit ());
	}

	IEnumerator ShowHit ()
	{
		yield return new WaitForSeconds (0.5f);
		if (GameConstants.currentParentMode == GameConstants.GameModes.Tutorial) {
			tutManager.ShowExtrasHitEffect (coins.ToString ());
			tutManager.BeginTransition (tutManager.phase07);
		} else {
			matchPlayer.ShowExtrasHitEffect (coins.ToString (), Color.yellow);
			StoreConstants.coinBalance += coins;
			DailyChallengesUIHandler.NPC_HIT_COUNT++;
			Messenger.Broadcast<int> (MessengerTerms.DAILY_CHALLENGES_NPC_HIT_COUNT, DailyChallengesUIHandler.NPC_HIT_COUNT);
			yield return new WaitForSeconds (1f);
			matchPlayer.matchManager.playBall ();
		}
		gameObject.SetActive (false);
	}
}
