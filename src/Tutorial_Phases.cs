/*
 * Coroutines that stage each tutorial phase using TutorialManager's objects. Each sets the static
 * bBatsmanBusy flag, which Tutorial_SwipeControl checks before playing a shot, then shows the
 * phase object and its button. Phases 1, 3, 4 and 5 share one timing: wait 2 seconds, throw a
 * ball, wait 0.75 seconds, freeze the bowler's animator, show a hand gesture, and clear the flag
 * so the swipe can be played. Phases 2, 6 and 7 leave the flag set, so swipes stay ignored there.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Tutorial_Phases : MonoBehaviour
{
	public TutorialManager tutManager;

	public IEnumerator PlayPhase01()
	{
		TutorialManager.bBatsmanBusy = true;
		tutManager.phase01.SetActive(true);
		tutManager.btnSkipPhase01.gameObject.SetActive(true);
		yield return new WaitForSeconds(2.0f);
		tutManager.ThrowBall(2);
		yield return new WaitForSeconds(.75f);
		// Speed 0 holds the bowler's animation until a skip handler sets it back to 1.
		tutManager.bowler01.bowlerAnimator.speed = 0;
		tutManager.handGesturePhase01.SetActive(true);
		// Cleared last, so a swipe made before the gesture appears is still ignored.
		TutorialManager.bBatsmanBusy = false;
	}

	public IEnumerator PlayPhase02()
	{
		TutorialManager.bBatsmanBusy = true;
		tutManager.phase02.SetActive(true);
		tutManager.btnSkipPhase02.gameObject.SetActive(true);
		// A zero wait only makes this an iterator; nothing runs after it.
		yield return new WaitForSeconds(0f);
	}

	public IEnumerator PlayPhase03()
	{
		TutorialManager.bBatsmanBusy = true;
		tutManager.phase03.SetActive(true);
		tutManager.btnSkipPhase03.gameObject.SetActive(true);
		yield return new WaitForSeconds(2.0f);
		tutManager.ThrowBall(2);
		yield return new WaitForSeconds(.75f);
		tutManager.bowler01.bowlerAnimator.speed = 0;
		tutManager.handGesturePhase03.SetActive(true);
		TutorialManager.bBatsmanBusy = false;
	}

	public IEnumerator PlayPhase04()
	{
		TutorialManager.bBatsmanBusy = true;
		tutManager.phase04.SetActive(true);
		tutManager.btnSkipPhase04.gameObject.SetActive(true);
		yield return new WaitForSeconds(2.0f);
		tutManager.ThrowBall(2);
		yield return new WaitForSeconds(.75f);
		tutManager.bowler01.bowlerAnimator.speed = 0;
		tutManager.handGesturePhase04.SetActive(true);
		TutorialManager.bBatsmanBusy = false;
	}

	public IEnumerator PlayPhase05()
	{
		TutorialManager.bBatsmanBusy = true;
		tutManager.phase05.SetActive(true);
		tutManager.btnSkipPhase05.gameObject.SetActive(true);
		yield return new WaitForSeconds(2.0f);
		tutManager.ThrowBall(2);
		yield return new WaitForSeconds(.75f);
		tutManager.bowler01.bowlerAnimator.speed = 0;
		tutManager.handGesturePhase05.SetActive(true);
		TutorialManager.bBatsmanBusy = false;
	}

	public IEnumerator PlayPhase06()
	{
		TutorialManager.bBatsmanBusy = true;
		tutManager.phase06.SetActive(true);
		tutManager.btnSkipPhase06.gameObject.SetActive(true);
		tutManager.moving01.gameObject.SetActive(true);
		// The extra-hit objects take the moving objects' current positions, and they appear one
		// second later.
		tutManager.movingExtraHit01.gameObject.transform.position = tutManager.moving01.gameObject.transform.position;
		tutManager.movingExtraHit02.gameObject.transform.position = tutManager.moving02.gameObject.transform.position;
		tutManager.moving02.gameObject.SetActive(true);
		yield return new WaitForSeconds(1.0f);
		tutManager.movingExtraHit01.gameObject.SetActive(true);
		tutManager.movingExtraHit02.gameObject.SetActive(true);
		// They play at half speed through the 2-second wait, then are hidden again.
		tutManager.movingExtraHit01.gameObject.GetComponent<Animator>().speed = .5f;
		tutManager.movingExtraHit02.gameObject.GetComponent<Animator>().speed = .5f;
		yield return new WaitForSeconds(2.0f);
		tutManager.movingExtraHit01.gameObject.SetActive(false);
		tutManager.movingExtraHit02.gameObject.SetActive(false);
	}

	public IEnumerator PlayPhase07()
	{
		// Yields first, so the flag and the phase 7 objects are set after a frame rather than when
		// the coroutine starts.
		yield return new WaitForSeconds(0f);
		TutorialManager.bBatsmanBusy = true;
		tutManager.phase07.SetActive(true);
		tutManager.btnFinishPhase07.gameObject.SetActive(true);
	}
}
