/*
 * Runs the batting tutorial as a chain of phases. Awake saves the current parent mode and switches
 * to Tutorial, and Start enters phase one. Each BeginPhase method sets a single flag in phasesOn,
 * hides the previous phase's panel and skip button, and starts the matching phaseManager
 * coroutine. When the ball reaches the bat, PlayShotBall checks that the shot played is the one
 * the active phase expects. If it is, it plays the hit and schedules the next phase through
 * Transition, which picks the phase by GameObject name.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class TutorialManager :MonoBehaviour
{
	public Batsman batsman01;
	public Batsman batsman02;
	public Bowler bowler01;
	public Fielder[] fielders=new Fielder[4];
	public static bool bBatsmanBusy;
	public GameObject phase01,phase02,phase03,phase04,phase05,phase06,phase07;
	public GameObject handGesturePhase01,handGesturePhase03,handGesturePhase04,handGesturePhase05;
	public Button btnSkipPhase01,btnSkipPhase02,btnSkipPhase03,btnSkipPhase04,btnSkipPhase05,btnSkipPhase06,btnFinishPhase07;
	public Shotball shotBall01;
	BatsmanShots currentShot;
	public Umpire umpireGuy;
	public static bool isBowled=false;
	/// <summary>
	/// One-hot phase flags in which index i means phase i+1; index 5 is never set, because phase
	/// six jumps straight to seven.
	/// </summary>
	public bool[] phasesOn=new bool[7];
	public Text runsDisplay;
	public Text extrasHitCoinsDisplay_Text;
	public Text movingExtraHit01,movingExtraHit02;
	public Tutorial_ButtonManager btnManager;
	public Tutorial_Phases phaseManager;
	public GameObject extraCoinsDisplayObject;
	public BatCollider batCol;

	public Extras moving01,moving02;
	/// <summary>
	/// Captured in Awake before the parent mode is overwritten, so it keeps the mode that was in
	/// effect before the tutorial.
	/// </summary>
	public static GameConstants.GameModes modeBeforeTutorial;

	void Awake()
	{
		AdMaker.ToggleBanner(false);
		modeBeforeTutorial = GameConstants.currentParentMode;


		GameConstants.currentParentMode = GameConstants.GameModes.Tutorial;
		SoundManager.StopMainScore ();

		batsman01.SetBat (GameConstants.currentUsedBat);
		batsman02.SetBat (GameConstants.currentUsedBat);
		bowler01.SetBall (GameConstants.currentUsedBall);
		shotBall01.SetBall (GameConstants.currentUsedBall);
	}

	void Start()
	{
		BeginPhase01 ();
	}

	public void BeginPhase01()
	{
		for(int i=0;i<phasesOn.Length;i++)
		{
			phasesOn [i] = false;
		}
		phasesOn [0] = true;
		// The phaseManager coroutine runs on this component, so SkipCoroutines stops it too.
		StartCoroutine (phaseManager.PlayPhase01());
	}

	public void BeginPhase02()
	{
		for(int i=0;i<phasesOn.Length;i++)
		{
			phasesOn [i] = false;
		}
		phasesOn [1] = true;
		btnSkipPhase01.gameObject.SetActive (false);
		phase01.gameObject.SetActive (false);
		StartCoroutine (phaseManager.PlayPhase02());	
	}

	public void BeginPhase03()
	{
		for(int i=0;i<phasesOn.Length;i++)
		{
			phasesOn [i] = false;
		}
		phasesOn [2] = true;
		btnSkipPhase02.gameObject.SetActive (false);
		phase02.gameObject.SetActive (false);
		StartCoroutine (phaseManager.PlayPhase03());	
	}

	public void BeginPhase04()
	{
		for(int i=0;i<phasesOn.Length;i++)
		{
			phasesOn [i] = false;
		}
		phasesOn [3] = true;
		btnSkipPhase03.gameObject.SetActive (false);
		phase03.gameObject.SetActive (false);
		StartCoroutine (phaseManager.PlayPhase04());	
	}

	public void BeginPhase05()
	{
		for(int i=0;i<phasesOn.Length;i++)
		{
			phasesOn [i] = false;
		}
		phasesOn [4] = true;
		btnSkipPhase04.gameObject.SetActive (false);
		phase04.gameObject.SetActive (false);
		StartCoroutine (phaseManager.PlayPhase05());	
	}

	public void BeginPhase06()
	{
		// Phase six has no steps of its own here and runs phase seven directly, which hides phase
		// five's panel and skip button.
		BeginPhase07 ();
	}

	public void BeginPhase07()
	{
		for(int i=0;i<phasesOn.Length;i++)
		{
			phasesOn [i] = false;
		}
		phasesOn [6] = true;
		phase05.SetActive (false);
		btnSkipPhase05.gameObject.SetActive (false);
		StartCoroutine (phaseManager.PlayPhase07());	
	}

	public void ThrowBall(int ballID)
	{
		bowler01.ThrowABallForTutorial (ballID);
	}
		
	public void PlayBatsmanShot(BatsmanShots shotName)
	{
		// Hides the prompt and hand gesture of the active phase; phase two has no branch, so its
		// panel stays up.
		if(phasesOn[0])
		{
			phase01.SetActive(false);
			handGesturePhase01.SetActive (false);
		}

		else if(phasesOn[2])
		{
			phase03.SetActive (false);
			handGesturePhase03.SetActive (false);
		}

		else if(phasesOn[3])
		{
			phase04.SetActive (false);
			handGesturePhase04.SetActive (false);
		}
		else if(phasesOn[4])
		{
			phase05.SetActive (false);
			handGesturePhase05.SetActive (false);
		}
		currentShot = shotName;
		// batsman01 is preferred, and batsman02 plays only after BatsmanOut has swapped them.
		if(batsman01.gameObject.activeSelf)
		{
			batsman01.Play (shotName);
		}
		else if(batsman02.gameObject.activeSelf)
		{
			batsman02.Play (shotName);
		}
	}
		
	public void PlayShotBall(Collider col)
	{
		// Each branch accepts only the shot its phase expects, and anything else just logs. Phases
		// one and five expect a straight drive, phase three expects defense, and phase four
		// expects a hook. An accepted hit resets the bowler animator speed to 1, flags the hit,
		// hides the collided object and passes it to NeutralizeHit.
		if(currentShot==BatsmanShots.StraightDrive && phasesOn[0])
		{
			bowler01.bowlerAnimator.speed = 1f;
			BatCollider.isHit = true;
			Debug.Log ("Tutorial Mode Hit");
			col.transform.gameObject.SetActive (false);
			SoundManager.PlayBatHit (batCol.hitSound);
			Debug.Log ("Colname: " + col.transform.name);
			batCol.StartCoroutine (batCol.NeutralizeHit (col.gameObject));
			shotBall01.ShotHit(BallHitShots.StraightDrive_4);
			shotBall01.trail.enabled = true;
			umpireGuy.UmpireRuns(UmpireActions.Four);
			StartCoroutine(DisplayRuns(4));
			// The next phase starts 3.5 s after the hit, while "4 Runs" shows from 1 s to 2.5 s.
			StartCoroutine(Transition(phase02));
		}
		else if(currentShot==BatsmanShots.Defense && phasesOn[2])
		{
            bowler01.bowlerAnimator.speed = 1f;
            BatCollider.isHit = true;
			Debug.Log ("Tutorial Mode Hit");
			col.transform.gameObject.SetActive (false);
			SoundManager.PlayBatHit (batCol.hitSound);
			Debug.Log ("Colname: " + col.transform.name);
			batCol.StartCoroutine (batCol.NeutralizeHit (col.gameObject));
			shotBall01.ShotHit(BallHitShots.Defense);
			StartCoroutine(Transition(phase04));
		}
		else if(currentShot==BatsmanShots.Hook && phasesOn[3])
		{
            bowler01.bowlerAnimator.speed = 1f;
            BatCollider.isHit = true;
			Debug.Log ("Tutorial Mode Hit");
			col.transform.gameObject.SetActive (false);
			SoundManager.PlayBatHit (batCol.hitSound);
			Debug.Log ("Colname: " + col.transform.name);
			batCol.StartCoroutine (batCol.NeutralizeHit (col.gameObject));
			shotBall01.ShotHit(BallHitShots.Hook_Pos05_OneBounceCatch);
			// Starts the out sequence: the catch comes after 0.1 s, the out call 0.6 s later, and
			// the batsman swap 1.5 s after that. Phase five then follows 3.5 s later, about 5.7 s
			// after the hit in total.
			StartCoroutine(FielderAct(0.1f));
		}
		else if (currentShot == BatsmanShots.StraightDrive && phasesOn [4])
        {
            bowler01.bowlerAnimator.speed = 1f;
            BatCollider.isHit = true;
			Debug.Log ("Tutorial Mode Hit");
			col.transform.gameObject.SetActive (false);
			SoundManager.PlayBatHit (batCol.hitSound);
			Debug.Log ("Colname: " + col.transform.name);
			batCol.StartCoroutine (batCol.NeutralizeHit (col.gameObject));
			// The phase-five hit schedules no transition here.
			shotBall01.ShotHit(BallHitShots.StraightDrive_Scooter);
			shotBall01.trail.enabled = true;
		}
		else
		{
			Debug.Log ("Bad Shot.");
		}
	}

	public void SkipCoroutines()
	{
		handGesturePhase01.SetActive (false);
		handGesturePhase03.SetActive (false);
		handGesturePhase04.SetActive (false);
		handGesturePhase05.SetActive (false);
		// Stops every coroutine started on this component, including pending transitions and phase
		// coroutines. NeutralizeHit keeps running because it was started on batCol.
		StopAllCoroutines ();
	}

	IEnumerator Transition(GameObject phase)
	{
		yield return new WaitForSeconds (3.5f);
		// Phases are matched by GameObject name, so the phase objects must be named Phase02 to
		// Phase07; any other name only logs.
		if(phase.name=="Phase02")
		{
			BeginPhase02 ();
		}
		else if(phase.name=="Phase03")
		{
			BeginPhase03 ();
		}
		else if(phase.name=="Phase04")
		{
			BeginPhase04 ();
		}
		else if(phase.name=="Phase05")
		{
			BeginPhase05 ();
		}

		else if(phase.name=="Phase06")
		{
			BeginPhase06();
		}
		else if(phase.name=="Phase07")
		{
			BeginPhase07 ();
		}
		else
		{
			Debug.Log ("Bad Phase. Phase Name is " + phase.name);
		}
	}

	public void BeginTransition(GameObject phase)
	{
		StartCoroutine (Transition (phase));
	}

	IEnumerator FielderAct(float timer)
	{
		yield return new WaitForSeconds (timer);
		fielders[3].FielderAction (FielderActions.OneBounceCatch);
		yield return new WaitForSeconds (0.6f);
		StartCoroutine (BatsmanOut ());
		StartCoroutine(DisplayRuns("Out!"));
		umpireGuy.UmpireAct (UmpireActions.Out);
	}

	IEnumerator BatsmanOut()
	{
		yield return new WaitForSeconds (1.5f);
		batsman01.gameObject.SetActive (false);
		batsman02.gameObject.SetActive (true);
		batsman02.Play (BatsmanShots.Entry);
		// Phase five is scheduled only if phase four is still active after the 1.5 s wait.
		if(phasesOn[3])
		{
			StartCoroutine(Transition(phase05));
		}
	}

	/// <summary>
	/// This overload appends " Runs". Both overloads show the text after 1 s and hide it 1.5 s
	/// later on the same label.
	/// </summary>
	IEnumerator DisplayRuns(int run)
	{
		yield return new WaitForSeconds (1f);
		Debug.Log ("SET RUNS");
		runsDisplay.text = run.ToString () + " Runs";
		runsDisplay.gameObject.SetActive (true);
		yield return new WaitForSeconds (1.5f);
		runsDisplay.gameObject.SetActive (false);
	}

	public void ShowExtrasHitEffect(string coin)
	{
		StartCoroutine (DisplayExtrasHitCoins (coin, Color.green));
	}

	IEnumerator DisplayExtrasHitCoins(string CoinEffect, Color clr)
	{

		// A coin value of "50" shows as 50 above Coins, on two lines, for 0.85 s.
		extrasHitCoinsDisplay_Text.text = CoinEffect + "\nCoins";
		extrasHitCoinsDisplay_Text.color = clr;
		extrasHitCoinsDisplay_Text.gameObject.SetActive (true);
		yield return new WaitForSeconds (0.85f);
		extrasHitCoinsDisplay_Text.gameObject.SetActive (false);
	}

	IEnumerator DisplayRuns(string act)
	{
		yield return new WaitForSeconds (1f);
		runsDisplay.text = act;
		runsDisplay.gameObject.SetActive (true);
		yield return new WaitForSeconds (1.5f);
		runsDisplay.gameObject.SetActive (false);
	}

	void Update()
	{
		
	}
}
