/*
 * On each mouse release, turns the press-to-release direction into a swipe direction; SwipeAction
 * then plays the matching stroke through matchPlayer unless the batsman is busy, the ball is
 * stopped or play is paused, and marks the batsman busy.
 */
using UnityEngine;

/// <summary>
/// Reads the player's swipe as Tutorial_SwipeControl does and plays the stroke it asks for: Up a
/// straight drive, Left and LeftUp a hook, a tap a defence. One stroke a ball.
/// </summary>
public class SwipeControl : MonoBehaviour
{
	public Vector2 firstTouchPos, endTouchPos, currentSwipePos;
	/// <summary>
	/// Tolerance on the unit vector: with 0.3, (0.2, 0.98) reads as Up, while (0.5, 0.87) reads as
	/// RightUp and plays nothing.
	/// </summary>
	public float swipeErrorValue = 0.3f;
	public MatchPlay matchPlayer;

	void SwipeAction (Tutorial_SwipeControl.SwipeDirection sDir)
	{
		Debug.Log ("Swipe " + sDir);
		if (MatchPlay.bBatsmanBusy || MatchPlay.bStopBall || GameConstants.isPaused) {
			return;
		}
		switch (sDir) {
		case Tutorial_SwipeControl.SwipeDirection.Left:
		case Tutorial_SwipeControl.SwipeDirection.LeftUp:
			matchPlayer.PlayBatsmanShot (BatsmanShots.Hook);
			break;
		case Tutorial_SwipeControl.SwipeDirection.Up:
			matchPlayer.PlayBatsmanShot (BatsmanShots.StraightDrive);
			break;
		case Tutorial_SwipeControl.SwipeDirection.Tap:
			matchPlayer.PlayBatsmanShot (BatsmanShots.Defense);
			break;
		default:
			// No stroke goes to the off side.
			return;
		}
		// Swipes that play no stroke return above and leave the batsman free.
		MatchPlay.bBatsmanBusy = true;
	}

	void Update ()
	{
		if (Input.GetMouseButtonDown (0)) {
			firstTouchPos = new Vector2 (Input.mousePosition.x, Input.mousePosition.y);
		}
		if (!Input.GetMouseButtonUp (0)) {
			return;
		}
		endTouchPos = new Vector2 (Input.mousePosition.x, Input.mousePosition.y);
		currentSwipePos = new Vector2 (endTouchPos.x - firstTouchPos.x, endTouchPos.y - firstTouchPos.y);
		currentSwipePos.Normalize ();
		float x = currentSwipePos.x, y = currentSwipePos.y, e = swipeErrorValue;
		if (y > 0 && x <= e && x >= -e) {
			SwipeAction (Tutorial_SwipeControl.SwipeDirection.Up);
		} else if (x > 0 && (y <= e && y >= -e || y < -e && x > e)) {
			SwipeAction (Tutorial_SwipeControl.SwipeDirection.Right);
		} else if (x < 0 && (y <= e && y >= -e || y < -e && x < -e)) {
			SwipeAction (Tutorial_SwipeControl.SwipeDirection.Left);
		} else if (x > e && y > e) {
			SwipeAction (Tutorial_SwipeControl.SwipeDirection.RightUp);
		} else if (x < -e && y > e) {
			SwipeAction (Tutorial_SwipeControl.SwipeDirection.LeftUp);
		} else if (Mathf.Abs (x) <= 1 && Mathf.Abs (y) <= 1) {
			SwipeAction (Tutorial_SwipeControl.SwipeDirection.Tap);
		}
	}
}
