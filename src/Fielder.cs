using UnityEngine;
using System.Collections;

/// <summary>
/// A fielder of the opposing side: stands on one of the placement points and plays its reactions.
/// </summary>
public class Fielder : MonoBehaviour
{
	public Animator fielderAnimator;
	public fielderStandingPositions fielderPos;

	/// <summary>
	/// The placement point's name is its position (Pos01 to Pos08).
	/// </summary>
	public void SetPos (Transform point)
	{
		fielderPos = (fielderStandingPositions)System.Enum.Parse (typeof(fielderStandingPositions), point.name);
		transform.position = point.position;
	}

	public void FielderAction (FielderActions action)
	{
		Debug.Log ("Fielder " + fielderPos + ": " + action);
		fielderAnimator.SetInteger ("Action", (int)action);
		StopAllCoroutines ();
		StartCoroutine (BackToStand ());
	}

	IEnumerator BackToStand ()
	{
		yield return new WaitForSeconds (2f);
		fielderAnimator.SetInteger ("Action", 0);
	}
}
