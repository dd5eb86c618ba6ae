using UnityEngine;
using System.Collections;

/// <summary>
/// The umpire: shows each signal on its animator ("Action" is the UmpireActions value) for two
/// seconds.
/// </summary>
public class Umpire : MonoBehaviour
{
	public Animator umpireAnimator;

	public void UmpireRuns (UmpireActions action)
	{
		UmpireAct (action);
	}

	public void UmpireAct (UmpireActions action)
	{
		Debug.Log ("Umpire signals " + action);
		umpireAnimator.SetInteger ("Action", (int)action);
		StopAllCoroutines ();
		StartCoroutine (BackToStand ());
	}

	IEnumerator BackToStand ()
	{
		yield return new WaitForSeconds (2f);
		umpireAnimator.SetInteger ("Action", 0);
	}
}
