// The host's part of a delivery: plays the ball's flight and the bat's swing as the engine's animations and physics would.
using UnityEngine;

/// <summary>
/// A delivery starts when a bowler's "Action" turns to a ball ID (1 to 14) and runs in game time at the bowler
/// animator's speed: the ball arrives 1 s after release, sending ball timings 1 to 5 every 0.1 s from 0.5 s. A
/// stroke (the batsman's "Action" turning to a shot) swings the bat for 0.6 s, sending bat timings 1 to 5 every
/// 0.1 s from 0.1 s after the swipe. Bat and ball meet when both have sent a timing: a swipe 0.4 to 0.7 s before
/// the ball arrives is perfect, up to 0.1 s either side good, earlier early, later late (too late under 0.1 s).
/// Unmet, the ball hits the stumps (balls 7 to 10, no stroke played) or passes the wicket. Wides, no-balls
/// (settled by the game when bowled) and balls bowled into a pause reach no collider. "Action" is back to 0 at 1.5 s.
/// </summary>
public static class Deliveries
{
	const float Arrival = 1f;
	const float End = 1.5f;

	static Bowler bowler;
	static float flight;
	static int ballPhase;
	static Batsman striker;
	static float swing;
	static int batPhase;
	static int lastStroke;
	static bool swung;
	static bool done;
	static Collider ball;

	public static void Frame()
	{
		if (bowler == null)
		{
			Begin();
			if (bowler == null)
			{
				return;
			}
		}
		if (!bowler.gameObject.activeInHierarchy)
		{
			Finish();
			return;
		}
		done |= GameConstants.isPaused;
		flight += Time.deltaTime * bowler.bowlerAnimator.speed;
		ballPhase = Send("SetBallTiming", Phase(flight - 0.5f), ballPhase);
		int stroke = 0;
		foreach (Batsman batsman in Object.FindObjectsOfType<Batsman>())
		{
			int action = batsman.batsmanAnimator.GetInteger("Action");
			if (action >= (int)BatsmanShots.StraightDrive)
			{
				stroke = action;
				if (lastStroke == 0)
				{
					striker = batsman;
					swing = 0;
					batPhase = 0;
					swung = true;
				}
			}
		}
		lastStroke = stroke;
		if (striker != null)
		{
			swing += Time.deltaTime * striker.batsmanAnimator.speed;
			batPhase = Send("SetBatTiming", Phase(swing - 0.1f), batPhase);
			if (!done && batPhase > 0 && ballPhase > 0 && flight <= Arrival)
			{
				Enter(striker.myCollider);
				// A stroke the ball didn't take (a wrong one in the tutorial) is over; another may follow.
				done = BatCollider.isHit;
				striker = null;
			}
			else if (swing > 0.6f)
			{
				striker = null;
			}
		}
		if (!done && flight >= Arrival)
		{
			done = true;
			Component stumps = Object.FindObjectOfType<StumpCollider>();
			if (stumps == null)
			{
				stumps = Object.FindObjectOfType<Tutorial_StumpCollider>();
			}
			bool atStumps = OpponentTeamManager.ballID >= 7 && OpponentTeamManager.ballID <= 10;
			Enter(!swung && atStumps ? stumps : Object.FindObjectOfType<OutOfWicketCollider>());
		}
		if (flight >= End)
		{
			Finish();
		}
	}

	static void Begin()
	{
		foreach (Bowler candidate in Object.FindObjectsOfType<Bowler>())
		{
			int action = candidate.bowlerAnimator.GetInteger("Action");
			if (action >= 1 && action <= 14)
			{
				bowler = candidate;
				flight = 0;
				ballPhase = 0;
				striker = null;
				lastStroke = 0;
				swung = false;
				done = candidate.extraBall;
				return;
			}
		}
	}

	static void Finish()
	{
		// 20 is the bowler's appeal on a catch, which stays on show.
		if (bowler.bowlerAnimator.GetInteger("Action") != 20)
		{
			bowler.bowlerAnimator.SetInteger("Action", 0);
		}
		bowler = null;
		striker = null;
	}

	static int Phase(float t)
	{
		return t < 0 ? 0 : Mathf.Clamp((int)(t / 0.1f) + 1, 1, 5);
	}

	/// <summary>
	/// Sends a timing event to FetchShotTiming as the animation would, once per new phase.
	/// </summary>
	static int Send(string setter, int phase, int sent)
	{
		FetchShotTiming timing = Object.FindObjectOfType<FetchShotTiming>();
		if (phase > sent && timing != null)
		{
			timing.gameObject.SendMessage(setter, phase);
		}
		return phase;
	}

	/// <summary>
	/// The ball's collider (the object named "Ball", made if the scene has none) enters the target's trigger.
	/// </summary>
	static void Enter(Component target)
	{
		if (ball == null)
		{
			GameObject found = GameObject.Find("Ball") ?? new GameObject("Ball");
			ball = found.GetComponent<Collider>() ?? found.AddComponent<Collider>();
		}
		if (target != null)
		{
			target.gameObject.SendMessage("OnTriggerEnter", ball);
		}
	}
}
