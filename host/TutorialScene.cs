// The host's Tutorial scene: the seven phases of the how-to-play.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static partial class SceneTable
{
	/// <summary>
	/// Phases, their buttons, hand gestures and score texts are built inactive; the players, props
	/// and the two moving extras start active.
	/// </summary>
	static void Tutorial(SceneBuilder s)
	{
		// All but the bowled ball sits under TutorialObject: the finish over the menu destroys the two.
		TutorialManager tutorial = s.Add<TutorialManager>("TutorialObject/Manager");
		// Tutorial_Phases sits on the manager's own object.
		s.Add<Tutorial_Phases>("TutorialObject/Manager");
		s.Add<Tutorial_SwipeControl>("TutorialObject/Swipe").swipeErrorValue = 0.3f;
		s.Add<Tutorial_ButtonManager>("TutorialObject/Buttons").loadingScreen = s.Hidden("TutorialObject/LoadingScreen");
		s.Add<Tutorial_StumpCollider>("TutorialObject/Stumps");
		s.Add<Tutorial_BatCollider>("TutorialObject/Bat");
		// The plain BatCollider shares the Bat object with Tutorial_BatCollider and points at this
		// TutorialManager.
		s.Add<BatCollider>("TutorialObject/Bat").tutManager = tutorial;
		Batsman[] batsmen = s.Many<Batsman>("TutorialObject/Batsman0", 2);
		foreach (Batsman batsman in batsmen)
		{
			// Each batsman gets six empty slots for bat sprites and hit sounds.
			batsman.batSprites = new SpriteRenderer[6];
			batsman.batHitSounds = new AudioClip[6];
		}
		tutorial.batsman01 = batsmen[0];
		tutorial.batsman02 = batsmen[1];
		// Only the first batsman is active at the start; the second waits inactive.
		batsmen[1].gameObject.SetActive(false);
		tutorial.bowler01 = s.Add<Bowler>("TutorialObject/Bowler");
		tutorial.fielders = s.Many<Fielder>("TutorialObject/Fielders/Fielder0", 4);
		tutorial.umpireGuy = s.Add<Umpire>("TutorialObject/Umpire");
		tutorial.shotBall01 = s.Add<Shotball>("TutorialObject/ShotBall");
		// The scooter and the other moving target stand in the street from the start.
		Extras[] moving = s.Many<Extras>("TutorialObject/Extras/moving0", 2);
		tutorial.moving01 = moving[0];
		tutorial.moving02 = moving[1];
		s.Obj("NewBall/Ball");
		// Transition matches the phases by name; each holds its prompt and shows when its phase begins.
		string[] prompts = { "Swipe up to drive", "How to play", "Tap to defend", "Swipe left to hook", "Swipe up to hit the scooter", "Hit the moving targets", "Tutorial complete" };
		GameObject[] phases = new GameObject[7];
		Button[] buttons = new Button[7];
		// Phase i+1 gets prompts[i]. For i = 0 that is Phase01 with "Swipe up to drive". For i = 6
		// it is Phase07, whose button is FinishPhase07, while the first six are SkipPhase01 to
		// SkipPhase06.
		for (int i = 0; i < 7; i++)
		{
			phases[i] = s.Hidden("TutorialObject/Phase0" + (i + 1));
			phases[i].AddComponent<Text>().text = prompts[i];
			buttons[i] = s.Hidden("TutorialObject/" + (i < 6 ? "SkipPhase0" : "FinishPhase0") + (i + 1)).AddComponent<Button>();
		}
		tutorial.phase01 = phases[0]; tutorial.phase02 = phases[1]; tutorial.phase03 = phases[2]; tutorial.phase04 = phases[3];
		tutorial.phase05 = phases[4]; tutorial.phase06 = phases[5]; tutorial.phase07 = phases[6];
		tutorial.btnSkipPhase01 = buttons[0]; tutorial.btnSkipPhase02 = buttons[1]; tutorial.btnSkipPhase03 = buttons[2]; tutorial.btnSkipPhase04 = buttons[3];
		tutorial.btnSkipPhase05 = buttons[4]; tutorial.btnSkipPhase06 = buttons[5]; tutorial.btnFinishPhase07 = buttons[6];
		// Hand gestures exist only for phases 1, 3, 4 and 5.
		tutorial.handGesturePhase01 = s.Hidden("TutorialObject/HandGesture01");
		tutorial.handGesturePhase03 = s.Hidden("TutorialObject/HandGesture03");
		tutorial.handGesturePhase04 = s.Hidden("TutorialObject/HandGesture04");
		tutorial.handGesturePhase05 = s.Hidden("TutorialObject/HandGesture05");
		tutorial.runsDisplay = s.Hidden("TutorialObject/Runs").AddComponent<Text>();
		tutorial.extrasHitCoinsDisplay_Text = s.Hidden("TutorialObject/ExtrasHitCoins").AddComponent<Text>();
		tutorial.movingExtraHit01 = s.Hidden("TutorialObject/MovingExtraHit01").AddComponent<Text>();
		tutorial.movingExtraHit02 = s.Hidden("TutorialObject/MovingExtraHit02").AddComponent<Text>();
		// Each moving-extra hit text gets an Animator on its own object.
		tutorial.movingExtraHit01.gameObject.AddComponent<Animator>();
		tutorial.movingExtraHit02.gameObject.AddComponent<Animator>();
	}
}
