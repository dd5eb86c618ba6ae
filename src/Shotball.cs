using UnityEngine;
using System.Collections;

/// <summary>
/// The ball after the batsman strikes it: flies the shot, hits a moving target on the target shots
/// and is caught by the fielder at Pos05 on the one-bounce catch.
/// </summary>
public class Shotball : MonoBehaviour
{
	public TrailRenderer trail;
	public SpriteRenderer ballSprite;
	public Sprite[] ballSprites = new Sprite[5];
	public MatchPlay matchPlayer;

	public void SetBall (BallVariations ball)
	{
		ballSprite.sprite = ballSprites [(int)ball];
	}

	/// <summary>
	/// The trail is off unless the caller turns it on for a boundary.
	/// </summary>
	public void ShotHit (BallHitShots shot)
	{
		Debug.Log ("Shot ball flies: " + shot);
		trail.enabled = false;
		string shotName = shot.ToString ();
		Extras target = Extras.FindTarget ();
		if ((shotName.Contains ("ExtrasHit") || shotName.Contains ("Scooter")) && target != null) {
			target.Hit ();
		} else if (shot == BallHitShots.Hook_Pos05_OneBounceCatch && GameConstants.currentParentMode != GameConstants.GameModes.Tutorial) {
			StartCoroutine (Caught ());
		}
	}

	IEnumerator Caught ()
	{
		yield return new WaitForSeconds (0.6f);
		foreach (Fielder fielder in matchPlayer.oppTeam.fielders) {
			if (fielder.gameObject.activeSelf && fielder.fielderPos == fielderStandingPositions.Pos05) {
				fielder.FielderAction (FielderActions.OneBounceCatch);
			}
		}
		yield return new WaitForSeconds (0.4f);
		matchPlayer.FieldersAppealOnCatch ();
		yield return new WaitForSeconds (0.5f);
		matchPlayer.BatsmanOut ();
	}
}
