/*
 * Drives the in-match score display for tournament and gully modes. OnEnable resets the shared
 * per-player runs, out flags and extras, shows the target and the starting required rate, and
 * subscribes to the "initscore" ball event. Each delivery then updates runs and wickets, the overs
 * count and the required rate, and refreshes the scoreboard panel. Other code records individual
 * runs and dismissals through the public setters. These write the static arrays that SetScoreboard
 * reads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Linq;


public class TournamentMatchUIScript : MonoBehaviour {
	
	public Text runsWicketsText;
	public Text oversText;
	public Text runRateText;
	public Text targetText;
	public GameObject scoreboardButton;
	private int overs;
	private int balls;
	private float reqdRate;
	/// <summary>
	/// Static, so one copy is shared by every instance and survives scene loads; OnEnable resets
	/// it. -1 marks a player who has not batted yet.
	/// </summary>
	public static int[] playerRuns = new int[5];
	public static bool[] playerOut = new bool[5];
	public static int extraRuns = 0;
	public MatchPlay matchPlayer;
	
	//Score Board
	public Text scoreboardTargetText;
	public Text scoreboardRunsWicketsText;
	public Text scoreboardTotalRuns; 
	public Text scoreboardExtraRuns;
	public Text[] scoreboardPlayerNames = new Text[5];
	public Text[] scoreboardPlayerStatus = new Text[5];
	public Text[] scoreboardPlayerRuns = new Text[5];

	
	
	
	
	private void OnEnable()
	{
		if(GameConstants.currentParentMode==GameConstants.GameModes.TournamentMode || GameConstants.currentParentMode==GameConstants.GameModes.GullyKaRajaMode)
		{
			// Everything below only resets in the two tournament-style modes, so in other modes
			// the arrays keep their last values.
			targetText.text = TournamentSettings.opponentTarget.ToString();
			runsWicketsText.text = "0/0";
			
			for(int i =0; i < playerRuns.Length; i++)
			{
				playerRuns[i] = -1;
			}
			
			for(int i =0; i < playerOut.Length; i++)
			{
				playerOut[i] = false;
			}
			extraRuns = 0;
			
			// Required runs per over from the full target, e.g. target 40 with 30 balls gives
			// 40/30*6 = 8.00.
			reqdRate =(float)TournamentSettings.opponentTarget/(float)MatchManagerScript.totalBallsAvailable*6;
			runRateText.text = reqdRate.ToString("####0.00");
		}
		if (GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode || GameConstants.currentParentMode == GameConstants.GameModes.GullyKaRajaMode) {
			// The subscription is removed in OnDisable, so deliveries are only handled while this
			// object is enabled.
			Messenger.AddListener<BallDeliveredEvent> ("initscore", onBallDeliveredFunction);
			Messenger.MarkAsPermanent ("initscore");
			
			
			// The scoreboard button stays hidden until calculateOvers runs on the first delivery.
			scoreboardButton.SetActive(false);
			// The opening pair is set to 0 after the -1 reset above, so they count as having
			// batted.
			SetPlayerRunsStart();
		}

	}

	
	void OnDisable () {
		
		if(GameConstants.currentParentMode==GameConstants.GameModes.TournamentMode || GameConstants.currentParentMode==GameConstants.GameModes.GullyKaRajaMode)
		{
			// Uses the same mode check as OnEnable, so it removes exactly the listener added
			// there.
			Messenger.RemoveListener<BallDeliveredEvent> ("initscore", onBallDeliveredFunction);
		}
		
	}
	
	private void onBallDeliveredFunction(BallDeliveredEvent e)
	{
		Debug.Log("BALL DELIVERY");
		calculateOvers();
		// Wickets fallen are the configured total minus those remaining, e.g. 5 total with 3 left
		// shows "runs/2".
		runsWicketsText.text = e.runsScored.ToString()+"/"+(TournamentSettings.totalWicketsAvailable-MatchManagerScript.totalWicketsAvailable).ToString();
		
		reqdRate =(float)(TournamentSettings.opponentTarget-e.runsScored)/(float)MatchManagerScript.totalBallsAvailable*6;
		// Once the target is passed the remaining runs go negative, so the rate is clamped to 0; a
		// target reached with no balls left gives 0/0, which is 0 too.
		if(reqdRate < 0 || float.IsNaN(reqdRate))
		{
			reqdRate = 0;
		}
		// Only positive remaining runs with no balls left reach this point, because a negative
		// infinity was already clamped to 0. The rate is then computed as if one ball were left,
		// e.g. 5 runs needed gives 5*6 = 30.00.
		if(float.IsInfinity(reqdRate))
		{
			
			reqdRate =(TournamentSettings.opponentTarget-e.runsScored)/1f*6;
		}
		
		
		runRateText.text = reqdRate.ToString("####0.00");
	}
	
	/// <summary>
	/// totalBallsAvailable is an int, so /6 is integer division. Example for Type1 with 29 balls
	/// left: 29/6=4, (4+1)*6=30, balls=1, overs=5-5=0, shown as "0.1". With 24 left, balls comes
	/// out as 6, which wraps to "1.0".
	/// </summary>
	private void calculateOvers()
	{	
		Debug.Log("CALCULATE OVERS"+MatchManagerScript.totalBallsAvailable+" "+ Mathf.FloorToInt((MatchManagerScript.totalBallsAvailable/6+1)*6));
		if(GameConstants.currentTeamType == TeamTypeEnum.Type1)
		{
			balls =Mathf.FloorToInt((MatchManagerScript.totalBallsAvailable/6+1)*6) -MatchManagerScript.totalBallsAvailable;
			
			overs = 5 - (Mathf.FloorToInt(MatchManagerScript.totalBallsAvailable/6)+1);
			
			if(balls == 6)
			{
				balls = 0;
				overs += 1;
			};
		}
		else
		{
			balls =Mathf.FloorToInt((MatchManagerScript.totalBallsAvailable/6+1)*6) -MatchManagerScript.totalBallsAvailable;
			
			overs = 6 - (Mathf.FloorToInt(MatchManagerScript.totalBallsAvailable/6)+1);
			
			if(balls == 6)
			{
				balls = 0;
				overs += 1;
			};
				// Non-Type1 teams have only four scoreboard rows, so the fifth row is hidden on
				// every delivery. This matches the Length - 1 loop in SetScoreboard.
				scoreboardPlayerNames[4].gameObject.SetActive (false);
				scoreboardPlayerStatus[4].gameObject.SetActive (false);
				scoreboardPlayerRuns[4].gameObject.SetActive (false);
		}

		oversText.text = overs.ToString()+"." + balls.ToString();
		SetScoreboard ();

		

		if(!scoreboardButton.activeSelf)
		{
			scoreboardButton.SetActive(true);
		}

	}

	public void SetScoreboard()
	{
		scoreboardTargetText.text = TournamentSettings.opponentTarget.ToString();

		scoreboardTotalRuns.text = MatchPlay.GetRuns().ToString();

		scoreboardExtraRuns.text = (extraRuns).ToString();

		if(GameConstants.currentParentMode==GameConstants.GameModes.TournamentMode || GameConstants.currentParentMode==GameConstants.GameModes.GullyKaRajaMode)
		{
			if(GameConstants.currentTeamType==TeamTypeEnum.Type1)
			{
				for(int i = 0 ; i < scoreboardPlayerNames.Length; i++)
				{
					// The saved "Selected Team Player" array must have at least as many entries as
					// there are scoreboard rows, or this index fails.
					scoreboardPlayerNames[i].text = PlayerPrefsX.GetStringArray("Selected Team Player")[i];
					scoreboardPlayerRuns[i].text = playerRuns[i].ToString();
					
					// Players who have not batted (-1) display as 0.
					if(playerRuns[i]==-1)
					{
						scoreboardPlayerRuns[i].text = "0";
					}
					
					// The striker and non-striker are matched by their position in the team's
					// batting lists. A player missing from a list gives -1 from IndexOf, which
					// matches no row.
					if(i == matchPlayer.batsmenTeam01.IndexOf(matchPlayer.playingBatsman))
					{
						scoreboardPlayerStatus[i].text = "Batting";
					}
					else if(i == matchPlayer.nonStrikerTeam01.IndexOf(matchPlayer.nonStrikerBatsman))
					{
						scoreboardPlayerStatus[i].text = "Batting";
					}
					else
					{
						if(playerOut[i])
						{
							scoreboardPlayerStatus[i].text = "OUT";
						}
						else
						{
							scoreboardPlayerStatus[i].text = string.Empty;
						}
					}
					
				}
			}
			else
			{
				for(int i = 0 ; i < scoreboardPlayerNames.Length - 1; i++)
				{
					scoreboardPlayerNames[i].text = PlayerPrefsX.GetStringArray("Selected Team Player")[i];
					scoreboardPlayerRuns[i].text = playerRuns[i].ToString();
					
					if(playerRuns[i]==-1)
					{
						scoreboardPlayerRuns[i].text = "0";
					}
					if(i == matchPlayer.batsmenTeam02.IndexOf(matchPlayer.playingBatsman))
					{
						scoreboardPlayerStatus[i].text = "Batting";
					}
					else if(i == matchPlayer.nonStrikerTeam02.IndexOf(matchPlayer.nonStrikerBatsman))
					{
						scoreboardPlayerStatus[i].text = "Batting";
					}
					else
					{
						if(playerOut[i])
						{
							scoreboardPlayerStatus[i].text = "OUT";
						}
						else
						{
							scoreboardPlayerStatus[i].text = string.Empty;
						}
					}
				}
			}
		}
	}
	
	public void SetPlayerRuns(int playerIndex, int runs)
	{

		// Adds to the running total for that batsman.
		playerRuns[playerIndex] += runs;
		// Broadcasts the highest individual score so far; -1 entries never win once any player has
		// batted.
		int dailyChallengeMaxRuns = playerRuns.Max ();
		Messenger.Broadcast<int> ("DAILY_CHALLENGES_RUNS_SCORED_INDIVIDUAL", dailyChallengeMaxRuns);
	}

	public void SetPlayerRunsStart()
	{
		if(GameConstants.currentParentMode==GameConstants.GameModes.TournamentMode || GameConstants.currentParentMode==GameConstants.GameModes.GullyKaRajaMode)
		{
			playerRuns[0] = 0;
			playerRuns[1] = 0;
		}
	}
	
	/// <summary>
	/// Outside tournament and gully modes the call is ignored, so no dismissal is recorded.
	/// </summary>
	public void SetPlayerOut(int player)
	{
		if(GameConstants.currentParentMode==GameConstants.GameModes.TournamentMode || GameConstants.currentParentMode==GameConstants.GameModes.GullyKaRajaMode)
		{
			playerOut[player]=true;
		}
	}
}
