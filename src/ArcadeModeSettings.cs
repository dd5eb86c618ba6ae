/*
 * Two static presets that reset the shared score counters inherited from TournamentSettings, set
 * ball, over and wicket limits, and record the arcade parent mode and sub-mode in GameConstants.
 */
using UnityEngine;

public class ArcadeModeSettings : TournamentSettings
{
	public static void arcadeMode1Settings()
	{
		runsScoredWithCurrentBall = 0;
		totalRunsOnBoard = 0;
		// 30 balls match 5 overs of 6 balls.
		totalBallsAvailable = 30;
		totalOversAvailable = 5;
		totalWicketsAvailable = 5;
		GameConstants.currentParentMode = GameConstants.GameModes.ArcadeMode;
		GameConstants.currentMode = ModesEnum.ArcadeMode1;
	} 

	public static void arcadeMode2Settings()
	{
		runsScoredWithCurrentBall = 0;
		totalRunsOnBoard = 0;
		totalBallsAvailable = -1;
		totalOversAvailable = 0;
		totalWicketsAvailable = 1;
		GameConstants.currentParentMode = GameConstants.GameModes.ArcadeMode;
		GameConstants.currentMode = ModesEnum.ArcadeMode2;
	} 
}
