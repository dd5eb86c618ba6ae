/*
 * Reacts to an object named "Ball" entering the stump trigger: sets the static isBowled flag,
 * plays the stump hit sound and animation, then resets both after 1.1 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Tutorial_StumpCollider : MonoBehaviour
{

	public Animator stumpAnimator;
	public TutorialManager tutManager;
	public AudioClip hitSoundClip;
	public AudioClip fielderCheer;

	private void OnTriggerEnter(Collider col)
	{
		if (col.name == "Ball")
		{
			TutorialManager.isBowled = true;
			StartCoroutine(PlayWicketFall());
			SoundManager.PlayStumpHit(hitSoundClip);
		}
	}


	IEnumerator PlayWicketFall()
	{
		stumpAnimator.SetInteger("Action", 1);
		yield return new WaitForSeconds(.6f);
		// The two waits total 1.1 seconds before the stumps return to Action 0 and the flag
		// clears.
		yield return new WaitForSeconds(.5f);
		stumpAnimator.SetInteger("Action", 0);
		TutorialManager.isBowled = false;
	}
}
