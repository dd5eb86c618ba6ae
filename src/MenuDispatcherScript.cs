/*
 * On scene start, reopens the menu recorded in the back-button state. The tournament main screen
 * triggers the chosen-tourney event, and the gully main screen broadcasts the current mode's
 * screen name.
 */
using UnityEngine;

	public class MenuDispatcherScript : MonoBehaviour
	{

		// Use this for initialization
		void Start ()
		{				
			dispatchEvents ();    
		}

		void dispatchEvents ()
		{    

			Debug.Log ("CURRENT SCREEN" + BackBtnHandler.currentScreen + " " + GameConstants.currentMode);
			if (BackBtnHandler.currentScreen == ScreensEnum.TournamentMainScreen) {

				Messenger.Broadcast ("LOAD_THE_CHOSEN_TOURNEY");

			} else if (BackBtnHandler.currentScreen == ScreensEnum.GullyKaRajaMainScreen) {

				// Any mode other than Gully1, Gully2 or Gully3 broadcasts nothing.
				if (GameConstants.currentMode == ModesEnum.Gully1) {
					Messenger.Broadcast<string> (MessengerTerms.LOAD_THE_CHOSEN_MODE, "gully1screen");
				} else if (GameConstants.currentMode == ModesEnum.Gully2) {
					Messenger.Broadcast<string> (MessengerTerms.LOAD_THE_CHOSEN_MODE, "gully2screen");
				} else if (GameConstants.currentMode == ModesEnum.Gully3) {
					Messenger.Broadcast<string> (MessengerTerms.LOAD_THE_CHOSEN_MODE, "gully3screen");
				}

			}
		}

	}
