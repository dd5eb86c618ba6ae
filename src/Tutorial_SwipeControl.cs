/*
 * Turns a mouse-button-0 drag into a swipe direction and plays the tutorial shot that the current
 * phase allows. Update records the press position, and on release it normalizes the drag and tests
 * direction bands in order, where the first match wins. SwipeAction drops the input while the
 * batsman is busy or the game is paused. Otherwise it picks a shot according to which entry of
 * TutorialManager.phasesOn is set.
 */
using UnityEngine;

public class Tutorial_SwipeControl : MonoBehaviour
{
	public Vector2 firstTouchPos, endTouchPos, currentSwipePos;
	public float swipeErrorValue;
	public float minSwipeLength;
	public TutorialManager tutManager;
	public SwipeDirection swipeDir;

	void SwipeAction(SwipeDirection sDir)
	{
		if (!TutorialManager.bBatsmanBusy && !GameConstants.isPaused)
		{
			switch (sDir)
			{
				case SwipeDirection.Left:
					// Left and LeftUp both play Hook, only in phasesOn[3]. Up plays StraightDrive
					// in phasesOn[0] or [4], Tap plays Defense in phasesOn[2], and Right and
					// RightUp play nothing.
					if (tutManager.phasesOn[3])
					{
						tutManager.PlayBatsmanShot(BatsmanShots.Hook);
					}
					break;
				case SwipeDirection.LeftUp:
					if (tutManager.phasesOn[3])
					{
						tutManager.PlayBatsmanShot(BatsmanShots.Hook);
					}
					break;
				case SwipeDirection.Right:
					break;
				case SwipeDirection.RightUp:
					break;
				case SwipeDirection.Up:
					if (tutManager.phasesOn[0] || tutManager.phasesOn[4])
					{
						tutManager.PlayBatsmanShot(BatsmanShots.StraightDrive);
					}
					break;
				case SwipeDirection.Tap:
					if (tutManager.phasesOn[2])
					{
						tutManager.PlayBatsmanShot(BatsmanShots.Defense);
					}
					break;
				default:
					tutManager.PlayBatsmanShot(BatsmanShots.Stance);
					break;
			}
		}
	}

	// Update is called once per frame
	void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			firstTouchPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
		}

		if (Input.GetMouseButtonUp(0))
		{
			endTouchPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
			currentSwipePos = new Vector2(endTouchPos.x - firstTouchPos.x, endTouchPos.y - firstTouchPos.y);
			// After Normalize each component lies within -1 to 1, and a press and release on the
			// same spot stays at zero. Example: with swipeErrorValue 0.3, a drag of (10, 100)
			// becomes about (0.10, 0.99) and reads as Up.
			currentSwipePos.Normalize();

			if (currentSwipePos.y > 0 && (currentSwipePos.x <= swipeErrorValue) && currentSwipePos.x >= -swipeErrorValue)
			{
				Debug.Log("Up");
				SwipeAction(SwipeDirection.Up);
			}
			else if (currentSwipePos.x > 0 && (currentSwipePos.y <= swipeErrorValue) && currentSwipePos.y >= -swipeErrorValue)
			{
				Debug.Log("Right");
				SwipeAction(SwipeDirection.Right);
			}
			else if (currentSwipePos.x < 0 && (currentSwipePos.y <= swipeErrorValue) && currentSwipePos.y >= -swipeErrorValue)
			{
				Debug.Log("Left");
				SwipeAction(SwipeDirection.Left);
			}
			else if (currentSwipePos.x > 0 && currentSwipePos.y > 0 && currentSwipePos.x > swipeErrorValue && currentSwipePos.y > swipeErrorValue)
			{
				Debug.Log("RightUp");
				SwipeAction(SwipeDirection.RightUp);
			}
			else if (currentSwipePos.x < 0 && currentSwipePos.y > 0 && currentSwipePos.x < -swipeErrorValue && currentSwipePos.y > swipeErrorValue)
			{
				Debug.Log("LeftUp");
				SwipeAction(SwipeDirection.LeftUp);
			}
			else if (currentSwipePos.x > 0 && currentSwipePos.y < 0 && currentSwipePos.x > swipeErrorValue && currentSwipePos.y < -swipeErrorValue)
			{
				Debug.Log("Right");
				SwipeAction(SwipeDirection.Right);
			}
			else if (currentSwipePos.x < 0 && currentSwipePos.y < 0 && currentSwipePos.x < -swipeErrorValue && currentSwipePos.y < -swipeErrorValue)
			{
				Debug.Log("Left");
				SwipeAction(SwipeDirection.Left);
			}
			else if (Mathf.Abs(currentSwipePos.x) <= 1 && Mathf.Abs(currentSwipePos.y) <= 1)
			{
				Debug.Log("Tap");
				SwipeAction(SwipeDirection.Tap);
			}
		}
	}

	public enum SwipeDirection
	{
		Left,
		LeftUp,
		Up,
		RightUp,
		Right,
		Tap
	}
}
