/*
 * Handles buttons on the tournament team-management and fixtures screens. It shows or hides the
 * manage-team screen, calls the PlayerSelectionScript order setup for the current team type, swaps
 * in the tutorial buttons, raises the umpire popup and sets the back-button screens.
 */
using UnityEngine;

public class TournamentUIScript : MonoBehaviour
{
	public GameObject manageTeamScreen;
	public PlayerSelectionScript playerSelection;
    public GameObject tutorialManagementButtons;
    public GameObject normalManagementButtons;
	
	public void showManageTeamScreen()
	{
		manageTeamScreen.SetActive(true);
        if (GameConstants.currentTeamType == TeamTypeEnum.Type1)
        {
            playerSelection.SetTeam01Orders();
        }
        else if (GameConstants.currentTeamType == TeamTypeEnum.Type2)
        {
            playerSelection.SetTeam02Orders();
        }
    }

    public void ToggleTutorialManagementButtons()
    {
        tutorialManagementButtons.SetActive(true);
        normalManagementButtons.SetActive(false);
    }

    public void showUmpirePopup()
	{
		Messenger.Broadcast<string,int>("showpopup", "umpire", 0);
	}
	
	public void HideManageScreen()
	{
		manageTeamScreen.SetActive(false);
	}

	public void FixturesShown()
	{
		// Back-button screens change only in tournament mode; other modes keep their current
		// values.
		if (GameConstants.currentParentMode == GameConstants.GameModes.TournamentMode)
		{
			BackBtnHandler.currentScreen = ScreensEnum.TournamentMainScreen;
			BackBtnHandler.previousScreen = ScreensEnum.ManageTeamScreen;
		}
	}

}
