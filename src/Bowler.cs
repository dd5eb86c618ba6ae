using UnityEngine;

/// <summary>
/// A bowler of the fielding side. Bowl() picks the delivery (OpponentTeamManager.ballID), now and then
/// calls it a wide or a no-ball, and starts the bowling animation by setting "Action" to the ball's
/// ID; the animation sets "Action" back to 0 when the ball is done.
/// </summary>
public class Bowler : MonoBehaviour
{
	public Animator bowlerAnimator;
	public SpriteRenderer ballSprite;
	public Sprite[] ballSprites = new Sprite[5];
	/// <summary>
	/// The ball just bowled is a wide or a no-ball, which OpponentTeamManager settles on its own.
	/// </summary>
	public bool extraBall;

	public void SetBall (BallVariations ball)
	{
		ballSprite.sprite = ballSprites [(int)ball];
	}

	public void Bowl ()
	{
		// The seventh call of an over only closes it (OpponentTeamManager.OverChange), so no ball goes.
		if (MatchPlay.bStopBall || MatchPlay.GetBallsInOver () >= 6) {
			return;
		}
		// A harder bowler bowls fewer extras: 18% of balls when Easy, down to 6% when Hard, half of
		// them wides.
		int chance = 18 - 4 * (int)InGameBowlingDifficulty.GetBowlerDifficulty ();
		int roll = Random.Range (0, 100);
		MatchPlay.isWide = roll < chance / 2;
		MatchPlay.isNo = !MatchPlay.isWide && roll < chance;
		// Balls 1-6 pass down the sides (every wide is one of them); 7-14 come straight, and 7-10 of
		// those would hit the stumps.
		Deliver (MatchPlay.isWide ? Random.Range (1, 7) : Random.Range (1, 15), MatchPlay.isWide || MatchPlay.isNo);
		Debug.Log ("Bowled ball " + OpponentTeamManager.ballID + (MatchPlay.isWide ? ": wide" : MatchPlay.isNo ? ": no ball" : ""));
	}

	public void ThrowABallForTutorial (int ball)
	{
		Deliver (ball, false);
	}

	void Deliver (int ball, bool extra)
	{
		OpponentTeamManager.ballID = ball;
		extraBall = extra;
		bowlerAnimator.SetInteger ("Action", ball);
	}
}
