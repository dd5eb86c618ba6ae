/*
 * Runs one batting match: it sets up the batting order, bowls deliveries, converts each shot
 * outcome into runs, and handles wickets, pauses, revives and the moving bonus targets. Awake
 * builds the striker and non-striker line-ups, and Start resets the score and schedules the first
 * delivery. After that, control moves through coroutines. StartBowl throws a ball. PlayShotBall
 * and GiveRuns score it through SetRuns, and DisplayRuns adds the runs and calls
 * matchManager.playBall. BatsmanOut leads either to the revive screen or to BatsmanOutSequence,
 * which picks the next batsman. Overs, balls, runs and wickets are static, so other scripts read
 * them through the static getters.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class MatchPlay : MonoBehaviour
{
		/// <summary>
		/// Six striker characters. LoadBatsmen places them into the order lists, and
		/// SetPlayingBatsman hides all of them except the current striker.
		/// </summary>
		public Batsman batsman01;
		public Batsman batsman02;
		public Batsman batsman03;
		public Batsman batsman04;
		public Batsman batsman05;
		public Batsman batsman06;
		public Batsman playingBatsman;
		/// <summary>
		/// Non-striker counterparts of batsman01 to batsman06. Each non-striker list is filled in
		/// parallel with its striker list, so the same index means the same character at the other
		/// end.
		/// </summary>
		public Batsman nonStriker01;
		public Batsman nonStriker02;
		public Batsman nonStriker03;
		public Batsman nonStriker04;
		public Batsman nonStriker05;
		public Batsman nonStriker06;
		public Batsman nonStrikerBatsman;
		public Shotball shotBall01;
		public Transform batsmanParent;
		/// <summary>
		/// Static match state, shared through static accessors. SetBallsInOver may store a negative
		/// value, but GetBallsInOver reads it back as 0.
		/// </summary>
		public static bool bBatsmanBusy;
		public OpponentTeamManager oppTeam;
		static int overs;
		static int ballsInOver;
		static int wickets;
		static int runs;
		/// <summary>
		/// Set by StopBowling and cleared once StartBowl has thrown the next ball.
		/// </summary>
		public static bool bStopBall;
		public static bool isWide;
		public static bool isNo;
		public ShotCalculator shotCalc;
		BallHitShots currentHitShot;
		/// <summary>
		/// Batting orders for the two team types: up to five batsmen for Type1 and four for Type2.
		/// LoadBatsmen and ChooseNextBatsman loop up to Capacity, so each list must already hold at
		/// least that many entries, or the indexer throws.
		/// </summary>
		public List<Batsman> batsmenTeam01 = new List<Batsman>(5);
		public List<Batsman> nonStrikerTeam01 = new List<Batsman>(5);
		public List<Batsman> batsmenTeam02 = new List<Batsman>(4);
		public List<Batsman> nonStrikerTeam02 = new List<Batsman>(4);
		static BowlerDifficultyLevel bowlerDiff;
		public List<Extras> ExtraElements = new List<Extras>();
		float currentRunRate;
		float requiredRunRate;
		public MatchManagerScript matchManager;
		public PauseScreenScript pauseScript;
		public Umpire umpireGuy;
		public Text runsDisplay;
		public Text timerDisplay;
		public Text extrasHitCoinsDisplay_Text;
		public GameObject extrasHitCoinsDisplay;
		public LoseScript loseManager;
		/// <summary>
		/// Index of the last moving extra shown. It starts at 0, so SetMovingExtras never picks
		/// element 0 as its first choice.
		/// </summary>
		int CurrentMovingExtraNumber;
		public Extras currentMovingExtra;
		public static bool isBowled;
		public static BackgroundsEnum currentBackground;
		public AudioClip scoringCheer;
		public Button pauseButton;
		/// <summary>
		/// Consecutive-boundary streaks. GiveRuns increments them, and any SetRuns call with a
		/// different run value resets them to 0.
		/// </summary>
		int counter_Three4s = 0;
		int counter_Three6s = 0;
		public TournamentMatchUIScript tournamentUIScript;
		public ReviveScript reviveManager;
		public AudioClip diwaliCrackers;
    /// <summary>
    /// One object per stump variation, indexed by the StumpVariations value in SetStumps.
    /// </summary>
    public GameObject[] Stumps = new GameObject[4];


	/// <summary>
	/// Per-match setup that runs before Start. It re-arms the once-per-match revive, slows the game
	/// to 0.9 time scale, and forces the Type1 team in arcade parent mode. That forcing has to
	/// happen before LoadBatsmen, which branches on the team type.
	/// </summary>
	private void Awake ()
	 {
				showRevive = true;
				counter_Three4s = 0;
				AdMaker.ToggleBanner (true);
				Time.timeScale = 0.9f;
				GameConstants.isPaused = false;
				SoundManager.StopMainScore ();

				if (GameConstants.currentParentMode == GameConstants.GameModes.ArcadeMode) {
						GameConstants.currentTeamType = TeamTypeEnum.Type1;
				}


				LoadBatsmen ();

				GameConstants.gameplayCount++;

				// Sends the running gameplay count to analytics as the event label.
				GAHelper.LogEvent ("Gameplay Match Count", "Match Started", GameConstants.gameplayCount.ToString (), 1);

				GameConstants.reviveVideoCount = 0;
		}

		/// <summary>
		/// Fixes the chase at 50 runs in 5 overs, applies the chosen stumps and ball, clears every
		/// extra's hit flag, zeroes the static score and counters, then bowls the first ball after
		/// 1.5 seconds.
		/// </summary>
		void Start ()
		{
				
				RequestInterstitial ();
				GameConstants.targetRuns = 50;
				GameConstants.targetOvers = 5;



				CalculateRunRates ();
                SetStumps(GameConstants.CurrentUsedStumps);
				shotBall01.SetBall (GameConstants.currentUsedBall);
				bStopBall = false;



				for (int i = 0; i < ExtraElements.Count; i++) {
						ExtraElements [i].extraElementHit = false;
				}

				SetOvers (0);
				runs = 0;
				wickets = 0;
				SetBallsInOver (0);

				Debug.Log ("Loaded Batsman");
				StartBowling (1.5f);
		}



		/// <summary>
		/// Requests an interstitial ad only when none is already loaded.
		/// </summary>
		public void RequestInterstitial ()
		{
				if (!AdMaker.isInterstititialLoaded) {
						AdMaker.InterstitialRequest ();
				}
				Debug.Log ("Interstit Requested");
    }

		/// <summary>
		/// Fills the batting lists from GameConstants' saved order. The order value Boy05 maps to
		/// batsman06 and Girl01 maps to batsman05. Order values outside the six cases leave their
		/// slot unchanged. After filling, slot 0 becomes the striker and slot 1 the non-striker.
		/// For example, the order [Boy03, Boy01, ...] makes batsman03 the striker and nonStriker01
		/// the runner.
		/// </summary>
		void LoadBatsmen ()
		{
				switch (GameConstants.currentTeamType) {
				case TeamTypeEnum.Type1:
						for (int i = 0; i < batsmenTeam01.Capacity; i++) {
								switch (GameConstants.batsmenOrderTeam01 [i]) {
								case CharacterEnum.Boy01:
										batsmenTeam01 [i] = batsman01;
										nonStrikerTeam01 [i] = nonStriker01;
										break;

								case CharacterEnum.Boy02:
										batsmenTeam01 [i] = batsman02;
										nonStrikerTeam01 [i] = nonStriker02;
										break;

								case CharacterEnum.Boy03:
										batsmenTeam01 [i] = batsman03;
										nonStrikerTeam01 [i] = nonStriker03;
										break;

								case CharacterEnum.Boy04:
										batsmenTeam01 [i] = batsman04;
										nonStrikerTeam01 [i] = nonStriker04;
										break;

								case CharacterEnum.Boy05:
										batsmenTeam01 [i] = batsman06;
										nonStrikerTeam01 [i] = nonStriker06;
										break;

								case CharacterEnum.Girl01:
										batsmenTeam01 [i] = batsman05;
										nonStrikerTeam01 [i] = nonStriker05;
										break;

								default:
										break;
								}
						}
						SetPlayingBatsman (batsmenTeam01 [0]);
						SetNonStrikerBatsmman (nonStrikerTeam01 [1]);
						break;

				case TeamTypeEnum.Type2:
						for (int i = 0; i < batsmenTeam02.Capacity; i++) {
								switch (GameConstants.batsmenOrderTeam02 [i]) {
								case CharacterEnum.Boy01:
										batsmenTeam02 [i] = batsman01;
										nonStrikerTeam02 [i] = nonStriker01;
										break;

								case CharacterEnum.Boy02:
										batsmenTeam02 [i] = batsman02;
										nonStrikerTeam02 [i] = nonStriker02;
										break;

								case CharacterEnum.Boy03:
										batsmenTeam02 [i] = batsman03;
										nonStrikerTeam02 [i] = nonStriker03;
										break;

								case CharacterEnum.Boy04:
										batsmenTeam02 [i] = batsman04;
										nonStrikerTeam02 [i] = nonStriker04;
										break;

								case CharacterEnum.Boy05:
										batsmenTeam02 [i] = batsman06;
										nonStrikerTeam02 [i] = nonStriker06;
										break;

								case CharacterEnum.Girl01:
										batsmenTeam02 [i] = batsman05;
										nonStrikerTeam02 [i] = nonStriker05;
										break;

								default:
										break;
								}
						}

						SetPlayingBatsman (batsmenTeam02 [0]);
						SetNonStrikerBatsmman (nonStrikerTeam02 [1]);
						break;

				// For team types other than Type1 and Type2, only the striker list is filled from
				// the Type1 order; the non-striker for slot 1 is taken from nonStrikerTeam01 as it
				// already stands.
				default:
						for (int i = 0; i < batsmenTeam01.Capacity; i++) {
								switch (GameConstants.batsmenOrderTeam01 [i]) {
								case CharacterEnum.Boy01:
										batsmenTeam01 [i] = batsman01;
										break;

								case CharacterEnum.Boy02:
										batsmenTeam01 [i] = batsman02;
										break;

								case CharacterEnum.Boy03:
										batsmenTeam01 [i] = batsman03;
										break;

								case CharacterEnum.Boy04:
										batsmenTeam01 [i] = batsman04;
										break;

								case CharacterEnum.Boy05:
										batsmenTeam01 [i] = batsman06;
										break;

								case CharacterEnum.Girl01:
										batsmenTeam01 [i] = batsman05;
										break;

								default:
										break;
								}
						}
						SetPlayingBatsman (batsmenTeam01 [0]);
						SetNonStrikerBatsmman (nonStrikerTeam01 [1]);
						break;
				}


		}

		/// <summary>
		/// Delays the next delivery by the given number of seconds through StartBowl.
		/// </summary>
		public void StartBowling (float time)
		{
				StartCoroutine (StartBowl (time));
		}

		/// <summary>
		/// Waits, tells the opposing team to bowl, then clears bStopBall, so the flag reads false
		/// once the ball is in play.
		/// </summary>
		IEnumerator StartBowl (float time)
		{
				yield return new WaitForSeconds (time);
				Debug.Log ("StartBowling called");
				oppTeam.ThrowBall ();
				bStopBall = false;	
		}

		/// <summary>
		/// Raises bStopBall before telling the opposing team to halt the current ball.
		/// </summary>
		public void StopBowling ()
		{

				bStopBall = true;
				oppTeam.StopBall ();
		}


		/// <summary>
		/// Keeps exactly one striker visible: it hides all six, then shows the chosen one with the
		/// currently equipped bat and marks it as the striker.
		/// </summary>
		public void SetPlayingBatsman (Batsman player)
		{
				batsman01.gameObject.SetActive (false);
				batsman02.gameObject.SetActive (false);
				batsman03.gameObject.SetActive (false);
				batsman04.gameObject.SetActive (false);
				batsman05.gameObject.SetActive (false);
				batsman06.gameObject.SetActive (false);

				playingBatsman = player;
				playingBatsman.SetBat (GameConstants.currentUsedBat);
				playingBatsman.gameObject.SetActive (true);
				playingBatsman.SetStriker (true);
		}

		/// <summary>
		/// Same pattern for the runner: it hides all six non-strikers, then shows the chosen one
		/// marked as not striking.
		/// </summary>
		public void SetNonStrikerBatsmman (Batsman player)
		{
				nonStriker01.gameObject.SetActive (false);
				nonStriker02.gameObject.SetActive (false);
				nonStriker03.gameObject.SetActive (false);
				nonStriker04.gameObject.SetActive (false);
				nonStriker05.gameObject.SetActive (false);
				nonStriker06.gameObject.SetActive (false);

				nonStrikerBatsman = player;
				nonStrikerBatsman.gameObject.SetActive (true);
				nonStrikerBatsman.SetStriker (false);
		}

		/// <summary>
		/// Records the shot in GameConstants so other scripts can read it, then plays the batsman's
		/// animation for it.
		/// </summary>
		public void PlayBatsmanShot (BatsmanShots shotName)
		{
				GameConstants.currentHitShot = shotName;
				playingBatsman.Play (shotName);
		}

		/// <summary>
		/// Sends the ball along the path for this outcome and scores it straight away; GiveRuns
		/// reads currentHitShot, so the assignment must come first.
		/// </summary>
		public void PlayShotBall (BallHitShots shotName)
		{
				shotBall01.ShotHit (shotName);
				currentHitShot = shotName;
				
				GiveRuns ();
		}

		/// <summary>
		/// Maps a ball outcome to runs by going by the outcome, not the shot family. Only the
		/// CoverDrive_4_1, OnDrive_4_1 and StraightDrive_4 variants score 4. The StraightDrive_6
		/// and Scooter variants score 6. Every other listed outcome scores 1 or 2. Boundaries also
		/// turn on the ball trail, count toward the streak achievement and career stats, and
		/// trigger the umpire's signal. For example, three 4-run outcomes in a row bring
		/// counter_Three4s to 3 and set the achievement flag.
		/// </summary>
		void GiveRuns ()
		{
				if (currentHitShot == BallHitShots.ReverseSweep_ground) {
						SetRuns (1);
						
				} else if (currentHitShot == BallHitShots.Sweep_ground) {
						SetRuns (1);
						
				} else if (currentHitShot == BallHitShots.CoverDrive_4_1) {
						counter_Three4s++;
						SetRuns (4);
						shotBall01.trail.enabled = true;
						if (counter_Three4s >= 3) {
								AchievementsScript.isHit3FoursinRowAchieved = true;
						}
						CareerStatsScript.FoursHit++;
						umpireGuy.UmpireRuns (UmpireActions.Four);
						
				} else if (currentHitShot == BallHitShots.CoverDrive_4_2) {
						SetRuns (2);
						
				} else if (currentHitShot == BallHitShots.CoverDrive_Ground || currentHitShot == BallHitShots.CoverDrive_Ground_Stop) {
						SetRuns (2);
						
				} else if (currentHitShot == BallHitShots.Hook_4_1) {
						SetRuns (2);
						
				} else if (currentHitShot == BallHitShots.Hook_4_2) {
						SetRuns (2);
						
				} else if (currentHitShot == BallHitShots.Hook_ExtrasHit) {
						SetRuns (2);
						
				} else if (currentHitShot == BallHitShots.Hook_Ground) {
						SetRuns (2);
						
				} else if (currentHitShot == BallHitShots.Hook_Window) {
						SetRuns (2);
						
				} else if (currentHitShot == BallHitShots.OnDrive_4_1) {
						counter_Three4s++;
						SetRuns (4);
						shotBall01.trail.enabled = true;
						if (counter_Three4s >= 3) {
								AchievementsScript.isHit3FoursinRowAchieved = true;
						}
						CareerStatsScript.FoursHit++;
						umpireGuy.UmpireRuns (UmpireActions.Four);
						
				} else if (currentHitShot == BallHitShots.OnDrive_4_2) {
						SetRuns (2);
						
				} else if (currentHitShot == BallHitShots.OnDrive_ExtrasHit) {
						SetRuns (2);
						
				} else if (currentHitShot == BallHitShots.OnDrive_Ground) {
						SetRuns (1);
						// Random.Range with int bounds excludes the upper bound, so chance is 1 to
						// 10, and the fielder sound plays for 6 to 10, half the time.
						int chance = Random.Range (1, 11);
						if (chance >= 6) {
								SoundManager.PlayFielderSound (oppTeam.fielderEncourageSound);
						}
						
				} else if (currentHitShot == BallHitShots.SquareCut_4_1) {
						int chance = Random.Range (1, 11);
						if (chance >= 6) {
								SoundManager.PlayFielderSound (oppTeam.fielderEncourageSound);
						}
						SetRuns (1);
						
				} else if (currentHitShot == BallHitShots.SquareCut_4_2) {
						SetRuns (2);
				} else if (currentHitShot == BallHitShots.SquareCut_Ground) {
						SetRuns (2);
						
				} else if (currentHitShot == BallHitShots.StraightDrive_4 || currentHitShot == BallHitShots.StraightDrive_4_2 ||
					currentHitShot == BallHitShots.StraightDrive_4_3 || currentHitShot == BallHitShots.StraightDrive_4_4) {
						counter_Three4s++;
						SetRuns (4);
						shotBall01.trail.enabled = true;
						if (counter_Three4s >= 3) {
								AchievementsScript.isHit3FoursinRowAchieved = true;	
						}
						CareerStatsScript.FoursHit++;
						umpireGuy.UmpireRuns (UmpireActions.Four);
						
				} else if (currentHitShot == BallHitShots.StraightDrive_6 || currentHitShot == BallHitShots.StraightDrive_6_2 ||
					currentHitShot == BallHitShots.StraightDrive_6_3 || currentHitShot == BallHitShots.StraightDrive_6_4) {
						counter_Three6s++;
						SetRuns (6);
						shotBall01.trail.enabled = true;
						if (counter_Three6s >= 3) {
								AchievementsScript.isHit3SixesinRowAchieved = true;	
						}
						CareerStatsScript.SixesHit++;
						umpireGuy.UmpireRuns (UmpireActions.Six);
						
				} else if (currentHitShot == BallHitShots.StraightDrive_Ground || currentHitShot == BallHitShots.StraightDrive_Ground02) {
						SetRuns (2);
						
				} else if (currentHitShot == BallHitShots.StraightDrive_Scooter || currentHitShot == BallHitShots.StraightDrive_Scooter_BG02) {
						counter_Three6s++;
						SetRuns (6);
						shotBall01.trail.enabled = true;
						if (counter_Three6s >= 3) {
								AchievementsScript.isHit3SixesinRowAchieved = true;	
						}
						CareerStatsScript.SixesHit++;
						umpireGuy.UmpireRuns (UmpireActions.Six);
						
				} else if (currentHitShot == BallHitShots.Defense) {
						Debug.Log ("Defense");
						int chance = Random.Range (1, 11);
						if (chance >= 6) {
								SoundManager.PlayFielderSound (oppTeam.fielderEncourageSound);
						}
						matchManager.playBall ();
						
				} else {
						Debug.Log ("You're supposed to be out, not look for scores!");
				}
		}

		/// <summary>
		/// Swaps ends by index. Because the striker and non-striker lists are parallel, the
		/// runner's index picks the striker-side object of the same character and the other way
		/// round. For example, striker index 0 and runner index 1 become striker 1 and runner 0.
		/// When both indexes match, as when the last batsman bats alone, the striker is only
		/// re-shown. Other team types are left untouched.
		/// </summary>
		public void InterchangeBatsmen ()
		{
				if (GameConstants.currentTeamType == TeamTypeEnum.Type1) {
						int runnerId = nonStrikerTeam01.IndexOf (nonStrikerBatsman);
						int currId = batsmenTeam01.IndexOf (playingBatsman);

						if (runnerId != currId) {
								SetPlayingBatsman (batsmenTeam01 [runnerId]);
								SetNonStrikerBatsmman (nonStrikerTeam01 [currId]);
						} else {
								playingBatsman.gameObject.SetActive (true);
						}

				} else if (GameConstants.currentTeamType == TeamTypeEnum.Type2) {
						int runnerId = nonStrikerTeam02.IndexOf (nonStrikerBatsman);
						int currId = batsmenTeam02.IndexOf (playingBatsman);

						if (runnerId != currId) {
								SetPlayingBatsman (batsmenTeam02 [runnerId]);
								SetNonStrikerBatsmman (nonStrikerTeam02 [currId]);
						} else {
								playingBatsman.gameObject.SetActive (true);
						}
				}
		}

		/// <summary>
		/// Fielders appeal unless the wicket was bowled. The revive screen is offered only on the
		/// last available wicket, with a network connection, and only once per match, since
		/// showRevive is cleared here and re-armed only in Awake. Every other dismissal runs the
		/// normal out sequence.
		/// </summary>
		public void BatsmanOut ()
		{
				if (!MatchPlay.isBowled) {
						SoundManager.PlayFielderSound (oppTeam.fieldersAppeal);
				}
				if (MatchManagerScript.totalWicketsAvailable == 1 && Application.internetReachability != NetworkReachability.NotReachable && showRevive == true) {
						StartCoroutine (ReviveSequence ());
						showRevive = false;
				} else {
						StartCoroutine (BatsmanOutSequence ());	
				}
		}

		/// <summary>
		/// Gives the dismissal 2.5 seconds to play before the revive screen appears.
		/// </summary>
		IEnumerator ReviveSequence ()
		{
				yield return new WaitForSeconds (2.5f);
				reviveManager.ActivateReviveScreen ();
		}

		/// <summary>
		/// Plays the appeal, sets the bowler animator's Action parameter, and makes the fielders
		/// rejoice.
		/// </summary>
		public void FieldersAppealOnCatch ()
		{
				SoundManager.PlayFielderSound (oppTeam.fieldersAppeal);
				oppTeam.currentBowler.bowlerAnimator.SetInteger ("Action", 20);
				oppTeam.FielderAct (FielderActions.Rejoice);
		}

		public void StartBatsmanOutSequenceFromReviveScreen ()
		{
				BatsmanOutSequence02 ();
		}

		/// <summary>
		/// Dismissal path used after the revive screen or a failed reward video. It has no delays
		/// or next batsman and always shows "All Out!".
		/// </summary>
		public void BatsmanOutSequence02 ()
		{
				if (GameConstants.currentTeamType == TeamTypeEnum.Type1) {
						tournamentUIScript.SetPlayerOut (batsmenTeam01.IndexOf (playingBatsman));
				} else if (GameConstants.currentTeamType == TeamTypeEnum.Type2) {
						tournamentUIScript.SetPlayerOut (batsmenTeam02.IndexOf (playingBatsman));
				}

				StopBowling ();
				playingBatsman.batsmanAnimator.speed = 0f;
				umpireGuy.UmpireAct (UmpireActions.Out);
				// SetWicketsLost also takes one from MatchManagerScript.totalWicketsAvailable, so
				// it must run once per dismissal.
				SetWicketsLost (GetWicketsLost () + 1);
				matchManager.playBall ();
				StartCoroutine (DisplayRuns ("All Out!"));
		}

		/// <summary>
		/// Timed dismissal. It marks the player out on the scoreboard, stops bowling, and after 1.5
		/// seconds freezes the batsman, signals out and records the wicket. It then shows "Out!" or
		/// "All Out!", removes the batsman, and brings in the next one before bowling resumes.
		/// </summary>
		public IEnumerator BatsmanOutSequence ()
		{
				if (GameConstants.currentTeamType == TeamTypeEnum.Type1) {
						tournamentUIScript.SetPlayerOut (batsmenTeam01.IndexOf (playingBatsman));
				} else if (GameConstants.currentTeamType == TeamTypeEnum.Type2) {
						tournamentUIScript.SetPlayerOut (batsmenTeam02.IndexOf (playingBatsman));
				}

				StopBowling ();
				yield return new WaitForSeconds (1.5f);
				playingBatsman.batsmanAnimator.speed = 0f;
				umpireGuy.UmpireAct (UmpireActions.Out);
				SetWicketsLost (GetWicketsLost () + 1);
				matchManager.playBall ();


				// Type1 shows "Out!" up to 4 wickets lost and Type2 up to 3; beyond that the label
				// reads "All Out!".
				if (GameConstants.currentTeamType == TeamTypeEnum.Type1) {
						if (GetWicketsLost () <= 4) {
								StartCoroutine (DisplayRuns ("Out!"));
						} else {
								StartCoroutine (DisplayRuns ("All Out!"));
						}
				} else if (GetWicketsLost () <= 3) {
						StartCoroutine (DisplayRuns ("Out!"));
				} else {
						StartCoroutine (DisplayRuns ("All Out!"));
				}
				yield return new WaitForSeconds (1.5f);
				playingBatsman.gameObject.SetActive (false);

				yield return new WaitForSeconds (1f);

				// The first branch runs for any tournament-parent match, even in ArcadeMode2; the
				// ArcadeMode2 branch only reports the ball.
				if (GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode || GameConstants.currentMode != ModesEnum.ArcadeMode2) {

						
						if (GameConstants.currentTeamType == TeamTypeEnum.Type1) {
								// The next batsman comes after the higher of the two current
								// slots. For example, with the striker in slot 2 and the runner in
								// slot 3, slot 4 comes in.
								int idToSet = Mathf.Max (nonStrikerTeam01.IndexOf (nonStrikerBatsman), batsmenTeam01.IndexOf (playingBatsman)) + 1;
								ChooseNextBatsman (idToSet);
						} else {
								int idToSet = Mathf.Max (nonStrikerTeam02.IndexOf (nonStrikerBatsman), batsmenTeam02.IndexOf (playingBatsman)) + 1;
								ChooseNextBatsman (idToSet);
						}
						Debug.Log ("BATSMAN OUT SEQUENCE");
						// Undoes the freeze applied at the dismissal so the incoming batsman
						// animates again.
						playingBatsman.batsmanAnimator.speed = 1f;
						if (!GameConstants.isPaused) {
								StartBowling (1f);
						}
				} else if (GameConstants.currentMode == ModesEnum.ArcadeMode2) {
			matchManager.playBall ();
		}

		}

		/// <summary>
		/// Brings in nextID while wickets and list size allow. For Type1, with 5 slots: up to 3
		/// wickets, a slot below 5 enters and plays its entry animation. At exactly 4 wickets with
		/// no slot left, the runner's character moves to strike and the non-striker is hidden, so
		/// one batsman bats on alone. Anything else shows "All Out!". Type2 uses the same rules one
		/// wicket earlier with 4 slots.
		/// </summary>
		void ChooseNextBatsman (int nextID)
		{
				if (GameConstants.currentTeamType == TeamTypeEnum.Type1) {
						if (GetWicketsLost () <= 3 && nextID < batsmenTeam01.Capacity) {
								SetPlayingBatsman (batsmenTeam01 [nextID]);
								playingBatsman.Play (BatsmanShots.Entry);
								Debug.Log ("Next Batsman ID: " + nextID);
								// Credits 1 run on the scoreboard entry for the incoming batsman's
								// index.
								tournamentUIScript.SetPlayerRuns (batsmenTeam01.IndexOf (playingBatsman), 1);
						} else if (GetWicketsLost () == 4 && nextID >= batsmenTeam01.Capacity) {
								Debug.Log ("Setting Runner as Batsman");
								SetPlayingBatsman (batsmenTeam01 [nonStrikerTeam01.IndexOf (nonStrikerBatsman)]);
								nonStrikerBatsman.gameObject.SetActive (false);	
						} else {
								StartCoroutine (DisplayRuns ("All Out!"));
						}
				} else if (GameConstants.currentTeamType == TeamTypeEnum.Type2) {
						if (GetWicketsLost () <= 2 && nextID < batsmenTeam02.Capacity) {
								SetPlayingBatsman (batsmenTeam02 [nextID]);
								playingBatsman.Play (BatsmanShots.Entry);
								tournamentUIScript.SetPlayerRuns (batsmenTeam02.IndexOf (playingBatsman), 1);
						} else if (GetWicketsLost () == 3 && nextID >= batsmenTeam02.Capacity) {
								Debug.Log ("Setting Runner as Batsman");
								SetPlayingBatsman (batsmenTeam02 [nonStrikerTeam02.IndexOf (nonStrikerBatsman)]);
								nonStrikerBatsman.gameObject.SetActive (false);	
						} else {
								StartCoroutine (DisplayRuns ("All Out!"));
						}
				}
		}

		/// <summary>
		/// End-of-over break: it stops bowling, recalculates run rates for the bowling difficulty,
		/// hides both batsmen, swaps ends after 0.9 seconds, and resumes bowling 0.5 seconds later.
		/// </summary>
		public IEnumerator BowlerChangePause ()
		{
				StopBowling ();
				CalculateRunRates ();
				playingBatsman.gameObject.SetActive (false);
				nonStrikerBatsman.gameObject.SetActive (false);
				yield return new WaitForSeconds (0.9f);
				InterchangeBatsmen ();
				yield return new WaitForSeconds (0.5f);
				StartBowling (0f);
		}

		/// <summary>
		/// Both rates are per ball, since overs are multiplied by 6. For example, 20 runs after 2
		/// overs of a 50-run, 5-over chase gives required 30/18 ≈ 1.67 and current 20/12 ≈ 1.67.
		/// Before the first over is complete, current is runs divided by 6.
		/// </summary>
		void CalculateRunRates ()
		{
				float targetRuns = GameConstants.targetRuns - GetRuns ();
				float targetOvers = GameConstants.targetOvers - GetOvers ();

				Debug.Log ("New Target Runs: " + targetRuns + " New Target Overs: " + targetOvers);

				requiredRunRate = targetRuns / (targetOvers * 6);

				float curr_Runs = GetRuns ();
				float curr_Overs = GetOvers ();

				if (GetOvers () > 0) {
						currentRunRate = curr_Runs / (curr_Overs * 6);
				} else {
						currentRunRate = curr_Runs / 6;
				}



				InGameBowlingDifficulty.CalculateBowlerDifficulty (currentRunRate, requiredRunRate);
		}

		public void SetOvers (int over)
		{
				Debug.Log ("Overs: " + over);
				overs = over;
		}

		public int GetOvers ()
		{
				return overs;
		}

		public static int GetTotalOvers ()
		{
				return overs;
		}

		/// <summary>
		/// Each call also decrements totalWicketsAvailable, and ReviveWickets reverses exactly one
		/// such call.
		/// </summary>
		static void SetWicketsLost (int w)
		{
				wickets = w;
				MatchManagerScript.totalWicketsAvailable--;
		}
		
		public static void ReviveWickets ()
		{
				MatchManagerScript.totalWicketsAvailable++;
				wickets--;
				ReviveScript.hasRevived = true;
		}
		
		public static int GetWicketsLost ()
		{
				return wickets;
		}

		public static int GetRuns ()
		{
				return runs;
		}

		/// <summary>
		/// Credits the striker on the scoreboard unless a moving extra was hit. It breaks any
		/// streak this run value does not continue, updates and broadcasts the daily-challenge
		/// totals, and schedules DisplayRuns. The match total itself changes only inside
		/// DisplayRuns, one second later. Boundaries in TournamentCup4 also play the crackers
		/// sound.
		/// </summary>
		public void SetRuns (int run)
		{
				if (!Extras.movingExtraHit) {
						if (GameConstants.currentTeamType == TeamTypeEnum.Type1) {
								tournamentUIScript.SetPlayerRuns (batsmenTeam01.IndexOf (playingBatsman), run);
						} else if (GameConstants.currentTeamType == TeamTypeEnum.Type2) {
								tournamentUIScript.SetPlayerRuns (batsmenTeam02.IndexOf (playingBatsman), run);
						}
				}
				if (run != 4) {
						counter_Three4s = 0;
				}
				if (run != 6) {
						counter_Three6s = 0;
				}
				DailyChallengesUIHandler.RUNS_SCORED += run;
				Messenger.Broadcast<int> ("DAILY_CHALLENGES_RUNS_SCORED", DailyChallengesUIHandler.RUNS_SCORED);
				Messenger.Broadcast<int> ("DAILY_CHALLENGES_CONSEC_4_COUNT", counter_Three4s);
				Messenger.Broadcast<int> ("DAILY_CHALLENGES_CONSEC_6_COUNT", counter_Three6s);

				StartCoroutine (DisplayRuns (run));
				if (run == 4 || run == 6) {
						if (GameConstants.currentMode == ModesEnum.TournamentCup4) {
							SoundManager.PlayExtraHit (diwaliCrackers);
						}
				}
		}

		/// <summary>
		/// After one second, adds the runs to the static total and reports the ball through
		/// playBall, then shows "N Runs" for 1.5 seconds. When Extras.movingExtraHit is set,
		/// nothing is added or shown.
		/// </summary>
		IEnumerator DisplayRuns (int run)
		{
				yield return new WaitForSeconds (1f);
				
				if (!Extras.movingExtraHit) {
						runs += run;
						MatchManagerScript.runsScoredWithCurrentBall = run;
						MatchManagerScript.totalRunsOnBoard = runs;
						Debug.Log ("SET RUNS");
						matchManager.playBall ();
						runsDisplay.text = run.ToString () + " Runs";
						if (!GameConstants.isPaused) {
								runsDisplay.gameObject.SetActive (true);
						}
						yield return new WaitForSeconds (1.5f);

						runsDisplay.gameObject.SetActive (false);
				}

		}
		
		/// <summary>
		/// Shows a status label for 1.5 seconds. A "New Over" status first opens the scoreboard
		/// pause, except in TournamentCup1 and ArcadeMode2. The label is turned on only while the
		/// game is not paused.
		/// </summary>
		public IEnumerator DisplayRuns (string status)
		{
				if (GameConstants.currentMode != ModesEnum.TournamentCup1 && GameConstants.currentMode != ModesEnum.ArcadeMode2 && status == "New Over") {
						MatchConstants.showScoreBoard = true;
						pauseScript.PauseGame ();
				}
				runsDisplay.text = status;
				if (!GameConstants.isPaused) {
						runsDisplay.gameObject.SetActive (true);
				}
				yield return new WaitForSeconds (1.5f);

				runsDisplay.gameObject.SetActive (false);
		}

		/// <summary>
		/// Shows the status for 1.5 seconds, then hands over to the lose screen.
		/// </summary>
		public IEnumerator DisplayLose (string status)
		{
				runsDisplay.text = status;
				runsDisplay.gameObject.SetActive (true);
				yield return new WaitForSeconds (1.5f);

				runsDisplay.gameObject.SetActive (false);

				loseManager.Lose ("Lose");
		}


		/// <summary>
		/// Adds one run for a wide after 1.5 seconds and reports the ball. It bypasses SetRuns, so
		/// streaks, player runs and daily challenges are not touched.
		/// </summary>
		public IEnumerator DisplayWide ()
		{
				yield return new WaitForSeconds (1.5f);
				runsDisplay.text = "Wide";
				runs += 1;
				MatchManagerScript.runsScoredWithCurrentBall = 1;
				MatchManagerScript.totalRunsOnBoard = runs;
				matchManager.playBall ();
				runsDisplay.gameObject.SetActive (true);
				yield return new WaitForSeconds (1.5f);

				runsDisplay.gameObject.SetActive (false);
		}

		/// <summary>
		/// Same flow as DisplayWide, with the "No Ball" label.
		/// </summary>
		public IEnumerator DisplayNo ()
		{
				yield return new WaitForSeconds (1.5f);
				runsDisplay.text = "No Ball";
				runs += 1;
				MatchManagerScript.runsScoredWithCurrentBall = 1;
				MatchManagerScript.totalRunsOnBoard = runs;
				matchManager.playBall ();
				runsDisplay.gameObject.SetActive (true);
				yield return new WaitForSeconds (1.5f);

				runsDisplay.gameObject.SetActive (false);
		}
		
		/// <summary>
		/// Resumes from pause. It re-applies equipment that may have changed during the pause and
		/// notes whether the bowler was mid-delivery (Action not 0). It then runs a 3-2-1-Play
		/// countdown of four seconds with the pause button disabled, and restarts bowling 1.5
		/// seconds after unpausing.
		/// </summary>
		public IEnumerator DisplayUnpause ()
		{
				GameConstants.GetEquipment ();
				playingBatsman.SetBat (GameConstants.currentUsedBat);
			SetStumps(GameConstants.CurrentUsedStumps);
				shotBall01.SetBall (GameConstants.currentUsedBall);
				oppTeam.currentBowler.SetBall (GameConstants.currentUsedBall);

				bool isBowling = false;

				if (oppTeam.currentBowler.bowlerAnimator.GetInteger ("Action") != 0)
						isBowling = true;

				Debug.Log ("Is Bowling: " + isBowling);

				if (runsDisplay.gameObject.activeSelf) {
						runsDisplay.gameObject.SetActive (false);
		}
				pauseButton.enabled = false;
				pauseScript.pauseScreen.SetActive (false);
				Time.timeScale = 0.9f;
				timerDisplay.text = "3";
				timerDisplay.gameObject.SetActive (true);
				yield return new WaitForSeconds (1f);
				timerDisplay.text = "2";
				yield return new WaitForSeconds (1f);
				timerDisplay.text = "1";
				yield return new WaitForSeconds (1f);
				timerDisplay.text = "Play";
				yield return new WaitForSeconds (1f);
				timerDisplay.gameObject.SetActive (false);
				pauseButton.enabled = true;

				if (isBowling) {
						// This takes back the interrupted delivery. The 5-wicket arcade, Tournament
						// and GullyKaRaja modes add a ball to the pool, while other modes take one away.
						SetBallsInOver (GetBallsInOver () - 1);
						if (GameConstants.currentMode == ModesEnum.ArcadeMode1 || GameConstants.currentMode == ModesEnum.TournamentCup1 || GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode
			    || GameConstants.currentParentMode == GameConstants.GameModes.GullyKaRajaMode) {
								MatchManagerScript.totalBallsAvailable++;
						} else {
								MatchManagerScript.totalBallsAvailable--;
						}	
				}

				GameConstants.isPaused = false;
		pauseScript.gameSoundMan.ToggleGameSound ();
				StartBowling (1.5f);
		}

		/// <summary>
		/// Resets the batsman's Action parameter to 0, then flashes the coin reward in the given
		/// colour for 0.85 seconds.
		/// </summary>
		public void ShowExtrasHitEffect (string coins, Color clr)
		{
				playingBatsman.batsmanAnimator.SetInteger ("Action", 0);
				StartCoroutine (DisplayExtrasHitCoins (coins, clr));
		}
		
		IEnumerator DisplayExtrasHitCoins (string CoinEffect, Color col)
		{
				extrasHitCoinsDisplay_Text.text = CoinEffect + "\nCoins";
				extrasHitCoinsDisplay_Text.color = col;
				extrasHitCoinsDisplay_Text.gameObject.SetActive (true);
				yield return new WaitForSeconds (0.85f);
				extrasHitCoinsDisplay_Text.gameObject.SetActive (false);
		}
		
		public static void SetBallsInOver (int balls)
		{
				Debug.Log ("Balls: " + balls);
				ballsInOver = balls;
		}
		
		/// <summary>
		/// Clamps a negative stored count, such as one left by DisplayUnpause taking back a ball,
		/// to 0.
		/// </summary>
		public static int GetBallsInOver ()
		{
				if (ballsInOver >= 0) {
						return ballsInOver;
				} else {
						return 0;
				}
		}

		/// <summary>
		/// Retries random indexes 0 to 21 until one differs from the previous pick, then activates
		/// that extra and schedules its removal. ExtraElements must hold at least 22 entries.
		/// </summary>
		public void SetMovingExtras (string dir)
		{
				bool exit = false;
				while (!exit) {
						int randNum = UnityEngine.Random.Range (0, 22);
						if (randNum != CurrentMovingExtraNumber) {
								CurrentMovingExtraNumber = randNum;
								exit = true;
								ExtraElements [randNum].gameObject.SetActive (true);
								currentMovingExtra = ExtraElements [randNum];
								StartCoroutine (StopMovingExtras ());
						}
				}
		}

		/// <summary>
		/// After 13 seconds, hides every one of the first 22 extras that was not hit.
		/// </summary>
		IEnumerator StopMovingExtras ()
		{
				yield return new WaitForSeconds (13);

				for (int i = 0; i < 22; i++) {
						if (!ExtraElements [i].extraElementHit) {
								ExtraElements [i].gameObject.SetActive (false);
						}
				}
		}

    /// <summary>
    /// Hides all stump variants, then shows the one whose enum value indexes Stumps, so that value
    /// must be below Stumps.Length.
    /// </summary>
    void SetStumps(StumpVariations stump)
    {
      for (int i = 0; i < Stumps.Length; i++)
      {
        Stumps[i].SetActive(false);
      }

      Stumps[(int)stump].SetActive(true);
    }
	
	/// <summary>
	/// Restores the 0.9 time scale used during play.
	/// </summary>
	public static void EndGame ()
	{
		Time.timeScale = 0.9f;
	}

		/// <summary>
		/// When a reward video fails, it clears the flag so this runs once, finishes the dismissal
		/// as all out, and freezes the game.
		/// </summary>
		void Update() {
			if(AdMaker.bRewardVideoFailed == true) {
					AdMaker.bRewardVideoFailed = false;
					StartBatsmanOutSequenceFromReviveScreen();
					Time.timeScale = 0f;
			}
		}


		/// <summary>
		/// Allows at most one revive offer per match; Awake re-arms it and BatsmanOut clears it.
		/// </summary>
		bool showRevive;
}
