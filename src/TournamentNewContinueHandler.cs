/*
 * Button handlers for the progress and gully-mode popups. Each one first hides the open popup
 * through "showpopup", then broadcasts the player's choice.
 */
using UnityEngine;

public class TournamentNewContinueHandler : MonoBehaviour {
	
	public void continueTapped()
	{
		Messenger.Broadcast<string, int>("showpopup", "hide", -1);
		// The tournament name is passed as the status argument, which TournamentModeUIHandler
		// passes on to selectedTournament.
		Messenger.Broadcast<string, string>(MessengerTerms.CONTINUE_NEW_GAME_TOURNAMENT, "continue", UtilsScript.currentTournamentName());
	}
	
	public void newGameTapped()
	{
		Messenger.Broadcast<string, int>("showpopup", "hide", -1);
		Messenger.Broadcast<string, string>(MessengerTerms.CONTINUE_NEW_GAME_TOURNAMENT, "newgame", UtilsScript.currentTournamentName());
	}
	
	public void yesGullyModeTapped()
	{
		Messenger.Broadcast<string, int>("showpopup", "hide", -1);
		
		Messenger.Broadcast<string>(MessengerTerms.RESET_GULLY, "reset");
	}
	
	public void noGullyModeTapped()
	{
		Messenger.Broadcast<string, int>("showpopup", "hide", -1);
		Messenger.Broadcast<string>(MessengerTerms.SELECT_MODE_VISIBILITY, "GullyKaRaja");
	}
}
