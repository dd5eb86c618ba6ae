/*
 * Handles being knocked out of a tournament. On the knockout message it shows the knocked-out
 * panel, sends two broadcasts that hide the tournament and mode-selection screens, and logs an
 * analytics event. The home button then marks the current tourney as lost, saves progress and
 * loads the menu scene, set to open on mode selection with the tourney screen showing.
 */
using UnityEngine;

public class KnockoutScript : MonoBehaviour {

	public GameObject knockedOutParent;
	
	void OnEnable()
	{
		Messenger.AddListener<string, string> (MessengerTerms.KNOCKED_OUT, knockedOutHandler);
		Messenger.MarkAsPermanent (MessengerTerms.KNOCKED_OUT);
	}
	
	void OnDisable()
	{
		Messenger.RemoveListener<string, string> (MessengerTerms.KNOCKED_OUT, knockedOutHandler);
	}
	
	void knockedOutHandler(string tourneyName, string stageName)
	{
		knockedOutParent.SetActive(true);
		Messenger.Broadcast(MessengerTerms.HIDE_TOURNAMENT_SCREENS, string.Empty);
		Messenger.Broadcast(MessengerTerms.SELECT_MODE_VISIBILITY, "Hide");
		
		gaKnockoutHandler();
	}
	
	public void homeButtonHandler()
	{
		// The reload comes first, then both status fields are set to Lost, and saving comes last,
		// so the saved progress holds the Lost values.
		GameConstants.ReloadCurrentTourney();
		
		GameConstants.tournaMents[GameConstants.CurrentTourneyIndex].status = TourneyStatus.Lost;
		GameConstants.tournaMents[GameConstants.CurrentTourneyIndex].lastStatus = TourneyStatus.Lost;
		GameConstants.PersistTourneyProgress();

		// These two static values are set before LoadLevel so that they are already in place when
		// the menu scene starts.
		BackBtnHandler.currentScreen = ScreensEnum.SelectModeScreen;
		GameConstants.ShowTourneyScreen = true;
		Application.LoadLevel("MenuScene");
	}

	/// <summary>
	/// Picks an event label from the current mode, TournamentCup1 to TournamentCup6, and from the
	/// team type. Type1 gets the label ending in 5, and every other type gets the one ending in 6.
	/// Modes outside these six log nothing.
	/// </summary>
	private void gaKnockoutHandler()
	{
		if(GameConstants.currentMode == ModesEnum.TournamentCup1)
		{
			if(GameConstants.currentTeamType == TeamTypeEnum.Type1)
			{
                // The match number is logged as the stored opponent match number plus one, so a
                // stored 0 is sent as "1".
                GAHelper.LogEvent("MKL5 - KnockOut ", "MKL5 - MatchNumber", (MatchConstants.tournament1OpponentMatchNumber + 1).ToString(), 1);
			}
			else
			{
                GAHelper.LogEvent("MKL6 - KnockOut ", "MKL6 - MatchNumber", (MatchConstants.tournament1OpponentMatchNumber + 1).ToString(), 1);
			}
		}
		else if(GameConstants.currentMode == ModesEnum.TournamentCup2)
		{
			if(GameConstants.currentTeamType == TeamTypeEnum.Type1)
			{
                GAHelper.LogEvent("BKA5 - KnockOut ", "BKA5 - MatchNumber", (MatchConstants.tournament2OpponentMatchNumber + 1).ToString(), 1);
			}
			else
			{
                GAHelper.LogEvent("BKA6 - KnockOut ", "BKA6 - MatchNumber", (MatchConstants.tournament2OpponentMatchNumber + 1).ToString(), 1);
			}
		}
		else if(GameConstants.currentMode == ModesEnum.TournamentCup3)
		{    
			if(GameConstants.currentTeamType == TeamTypeEnum.Type1)
			{
                GAHelper.LogEvent("DKG5 - KnockOut ", "DKG5 - MatchNumber", (MatchConstants.tournament3OpponentMatchNumber + 1).ToString(), 1);
			}
			else
			{
                GAHelper.LogEvent("DKG6 - KnockOut ", "DKG6 - MatchNumber", (MatchConstants.tournament3OpponentMatchNumber + 1).ToString(), 1);
			}
		}
		else if(GameConstants.currentMode == ModesEnum.TournamentCup4)
		{
			if(GameConstants.currentTeamType == TeamTypeEnum.Type1)
			{
                GAHelper.LogEvent("Diwali5 - KnockOut ", "Diwali5 - MatchNumber", (MatchConstants.tournament4OpponentMatchNumber + 1).ToString(), 1);
			}
			else
			{
                GAHelper.LogEvent("Diwali6 - KnockOut ", "Diwali6 - MatchNumber", (MatchConstants.tournament4OpponentMatchNumber + 1).ToString(), 1);
			}
		}
		else if(GameConstants.currentMode == ModesEnum.TournamentCup5)
		{
			if(GameConstants.currentTeamType == TeamTypeEnum.Type1)
			{
                GAHelper.LogEvent("Navratri5 - KnockOut ", "Navratri5 - MatchNumber", (MatchConstants.tournament5OpponentMatchNumber + 1).ToString(), 1);                
			}
			else
			{
                GAHelper.LogEvent("Navratri6 - KnockOut ", "Navratri6 - MatchNumber", (MatchConstants.tournament5OpponentMatchNumber + 1).ToString(), 1);
			}
		}
		else if(GameConstants.currentMode == ModesEnum.TournamentCup6)
		{
			if(GameConstants.currentTeamType == TeamTypeEnum.Type1)
			{
                GAHelper.LogEvent("Ganpati5 - KnockOut ", "Ganpati5 - MatchNumber", (MatchConstants.tournament6OpponentMatchNumber + 1).ToString(), 1);
			}
			else
			{
                GAHelper.LogEvent("Ganpati6 - KnockOut ", "Ganpati6 - MatchNumber", (MatchConstants.tournament6OpponentMatchNumber + 1).ToString(), 1);
			}
		}
	}
}
