using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Turns the stroke played and the moment bat met ball into where the ball goes. The timings are
/// the ball's and the bat's phases (1 to 5) when they met: the bat ahead of the ball is early,
/// behind it late, and 0 or 1 behind is perfect.
/// </summary>
public class ShotCalculator : MonoBehaviour
{
	public MatchPlay matchPlayer;
	List<fielderStandingPositions> mannedPositions = new List<fielderStandingPositions> ();

	public void ScanFielderPositions ()
	{
		mannedPositions.Clear ();
		foreach (Fielder fielder in matchPlayer.oppTeam.fielders) {
			if (fielder.gameObject.activeSelf) {
				mannedPositions.Add (fielder.fielderPos);
			}
		}
	}

	public void CalculateShot (int ballTiming, int batTiming, BallVariations ball, BatVariations bat)
	{
		int gap = batTiming - ballTiming;
		bool perfect = gap == 0 || gap == -1;
		bool good = gap == 1 || gap == -2;
		// Better bats and balls (later in their enums) make the better outcome likelier by up to 45%.
		int edge = 5 * ((int)bat + (int)ball);
		bool target = Extras.FindTarget () != null;
		BallHitShots shot = BallHitShots.Defense;
		if (GameConstants.currentHitShot == BatsmanShots.StraightDrive) {
			if (perfect && target && Roll (50)) {
				shot = MatchPlay.currentBackground == BackgroundsEnum.Background02 ? BallHitShots.StraightDrive_Scooter_BG02 : BallHitShots.StraightDrive_Scooter;
			} else if (perfect && Roll (30 + edge)) {
				shot = Pick (BallHitShots.StraightDrive_6, BallHitShots.StraightDrive_6_2, BallHitShots.StraightDrive_6_3, BallHitShots.StraightDrive_6_4);
			} else if (perfect || (good && Roll (40 + edge))) {
				shot = Pick (BallHitShots.StraightDrive_4, BallHitShots.StraightDrive_4_2, BallHitShots.StraightDrive_4_3, BallHitShots.StraightDrive_4_4);
			} else if (good) {
				shot = Pick (BallHitShots.StraightDrive_Ground, BallHitShots.StraightDrive_Ground02);
			} else if (gap > 0) {
				// Early: pulled to the on side.
				shot = target && Roll (30) ? BallHitShots.OnDrive_ExtrasHit : Roll (edge) ? BallHitShots.OnDrive_4_1 : Pick (BallHitShots.OnDrive_4_2, BallHitShots.OnDrive_Ground);
			} else {
				// Late: steered to the off side.
				shot = Roll (edge) ? BallHitShots.CoverDrive_4_1 : Pick (BallHitShots.CoverDrive_4_2, BallHitShots.CoverDrive_Ground, BallHitShots.CoverDrive_Ground_Stop, BallHitShots.SquareCut_4_1, BallHitShots.SquareCut_4_2, BallHitShots.SquareCut_Ground);
			}
		} else if (GameConstants.currentHitShot == BatsmanShots.Hook) {
			if (perfect) {
				shot = target && Roll (50) ? BallHitShots.Hook_ExtrasHit : Pick (BallHitShots.Hook_4_1, BallHitShots.Hook_4_2, BallHitShots.Hook_Window);
			} else if (good) {
				shot = Pick (BallHitShots.Hook_Ground, BallHitShots.Hook_4_2);
			} else if (mannedPositions.Contains (fielderStandingPositions.Pos05) && Roll (60 - edge)) {
				// A mistimed hook goes up towards Pos05, where a fielder takes it on one bounce.
				shot = BallHitShots.Hook_Pos05_OneBounceCatch;
			} else {
				shot = gap > 0 ? BallHitShots.Sweep_ground : BallHitShots.ReverseSweep_ground;
			}
		}
		Debug.Log ("Shot: " + GameConstants.currentHitShot + ", ball timing " + ballTiming + ", bat timing " + batTiming + ": " + shot);
		matchPlayer.PlayShotBall (shot);
	}

	static bool Roll (int percent)
	{
		return Random.Range (0, 100) < percent;
	}

	static BallHitShots Pick (params BallHitShots[] shots)
	{
		return shots [Random.Range (0, shots.Length)];
	}
}
