/*
 * Handles the tutorial's skip and finish buttons. Each skip logs the same analytics event,
 * restarts the bowler object, stops TutorialManager's running coroutines and begins a later phase.
 * Both the phase 5 skip and the phase 6 skip go straight to phase 7. Finishing either loads the
 * match scene, for a first-gameplay tutorial, or tears down the tutorial objects; both paths
 * return to the mode saved before the tutorial.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Tutorial_ButtonManager : MonoBehaviour
{
	public TutorialManager tutManager;
	public GameObject loadingScreen;

	// Use this for initialization
	void Start()
	{

	}

	#region Skips
	public void SkipPhase01()
	{
		GAHelper.LogEvent("How to Play", "Skip");

		// Switching the bowler off and on re-enables it, and speed 1 resumes the animator that the
		// phase coroutines pause at 0.
		tutManager.bowler01.gameObject.SetActive(false);
		tutManager.bowler01.gameObject.SetActive(true);
		tutManager.bowler01.bowlerAnimator.speed = 1f;
		tutManager.SkipCoroutines();
		tutManager.BeginPhase02();
	}

	public void SkipPhase02()
	{
		GAHelper.LogEvent("How to Play", "Skip");

		tutManager.bowler01.gameObject.SetActive(false);
		tutManager.bowler01.gameObject.SetActive(true);
		tutManager.bowler01.bowlerAnimator.speed = 1f;
		tutManager.SkipCoroutines();
		tutManager.BeginPhase03();
	}

	public void SkipPhase03()
	{
		GAHelper.LogEvent("How to Play", "Skip");

		tutManager.bowler01.gameObject.SetActive(false);
		tutManager.bowler01.gameObject.SetActive(true);
		tutManager.bowler01.bowlerAnimator.speed = 1f;
		tutManager.SkipCoroutines();
		tutManager.BeginPhase04();
	}

	public void SkipPhase04()
	{
		GAHelper.LogEvent("How to Play", "Skip");

		tutManager.bowler01.gameObject.SetActive(false);
		tutManager.bowler01.gameObject.SetActive(true);
		tutManager.bowler01.bowlerAnimator.speed = 1f;
		tutManager.SkipCoroutines();
		tutManager.BeginPhase05();
	}

	public void SkipPhase05()
	{
		GAHelper.LogEvent("How to Play", "Skip");

		tutManager.bowler01.gameObject.SetActive(false);
		tutManager.bowler01.gameObject.SetActive(true);
		tutManager.bowler01.bowlerAnimator.speed = 1f;
		tutManager.SkipCoroutines();
		tutManager.BeginPhase07();
	}

	public void SkipPhase06()
	{
		GAHelper.LogEvent("How to Play", "Skip");

		tutManager.bowler01.gameObject.SetActive(false);
		tutManager.bowler01.gameObject.SetActive(true);
		// Unlike the other skips, this one freezes the bowler, the batsman, every fielder and both
		// moving objects at speed 0 before phase 7.
		tutManager.bowler01.bowlerAnimator.speed = 0f;
		tutManager.batsman02.batsmanAnimator.speed = 0f;
		for (int i = 0; i < tutManager.fielders.Length; i++)
		{
			tutManager.fielders[i].fielderAnimator.speed = 0f;
		}
		tutManager.moving01.ActionAnimator.speed = tutManager.moving02.ActionAnimator.speed = 0f;
		tutManager.SkipCoroutines();
		tutManager.BeginPhase07();
	}
	#endregion

	#region Finish
	public void FinishPhase07()
	{
		// The scene load only happens for a first-gameplay tutorial that was not opened from the
		// menu; the flag, event and mode reset all run before the load starts.
		if (GameConstants.isTutorialAtFirstGameplay && !GameConstants.isTutorialStartedFromMenu)
		{
			GameConstants.isTutorialAtFirstGameplay = false;
			GAHelper.LogEvent("Tutorial 1 - Finish", "User finishes the tutorial and taps on play now button");
			Debug.Log("IN GAME TUT" + GameConstants.isTutorialAtFirstGameplay);
			GameConstants.currentParentMode = TutorialManager.modeBeforeTutorial;

			// Started by name, so this string must match the coroutine method below.
			StartCoroutine("StartMenuGame");
		}
		else
		{
			AdMaker.ToggleBanner(true);
			GameConstants.isTutorialAtFirstGameplay = false;
			// GameObject.Find only returns active objects, so LoadingScreen, NewBall and
			// TutorialObject must be active under exactly these names.
			GameObject.Find("LoadingScreen").SetActive(false);
			GameConstants.currentParentMode = TutorialManager.modeBeforeTutorial;
			Destroy(GameObject.Find("NewBall"));
			Destroy(GameObject.Find("TutorialObject"));
		}
	}

	IEnumerator StartMenuGame()
	{
		// The loading screen is shown after the load has begun, and the yield waits until the
		// async load finishes.
		AsyncOperation async = Application.LoadLevelAsync("MatchPlayScene");
		loadingScreen.SetActive(true);
		yield return async;
	}
	#endregion

	// Update is called once per frame
	void Update()
	{

	}
}
