/// <summary>
/// The menu screen the back button is on; None until a screen is set.
/// </summary>
public enum ScreensEnum
{
	None,
	IntroScreen,
	HomeScreen,
	SelectModeScreen,
	CareerScreen,
	ArcadeModeScreen,
	ArcadeModeVenueScreen,
	TournamentModeSreen,
	TournamentMainScreen,
	TeamTypeSelectionScreen,
	TeammatesScreen,
	ManageTeamScreen,
	PlayerNameScreen,
	GullyKaRajaModeScreen,
	GullyKaRajaMainScreen,
	BettingScreen,
	LeaderboardScreen,
	DailyChalengesScreen,
	EndScreen
}
