// The host's MenuScene, tournament part: the tourney list, team type and team names, manage team, the tourney screen and its popups.
using UnityEngine;
using UnityEngine.UI;

public static partial class SceneTable
{
	static partial void MenuTournaments(SceneBuilder s, SelectModeUIHandler menu)
	{
		// The list's names sit on the mode screen; each name's parent holds its won-lost badge.
		Text[] names = new Text[15];
		for (int i = 0; i < names.Length; i++)
		{
			names[i] = s.Obj("Menu/Modes/Tournaments/Tourney" + i + "/Name").AddComponent<Text>();
			s.Obj("Menu/Modes/Tournaments/Tourney" + i + "/won-lost").AddComponent<Image>();
		}
		// The handler, TourneyScript and TournamentUIScript stay active under the screens they route, as the list's and team type's buttons reach them.
		s.Add<TourneyScript>("Menu/Tournaments");
		TournamentModeUIHandler handler = s.Add<TournamentModeUIHandler>("Menu/Tournaments");
		handler.tourneyNames = names;
		handler.teamTypeSelectionScreen = s.Hidden("Menu/Tournaments/TeamType");
		handler.tournamentScreens = s.Hidden("Menu/Tournaments/Screens");
		handler.profileScreen = s.Obj("Menu/Profile");
		TournamentUIScript ui = s.Add<TournamentUIScript>("Menu/Tournaments");
		ui.manageTeamScreen = s.Hidden("Menu/Tournaments/Screens/ManageTeam");
		s.Add<ManageTeamScript>("Menu/Tournaments/Screens/ManageTeam");
		// The team's labels and name fields are the manage team screen's.
		PlayerSelectionScript players = s.Add<PlayerSelectionScript>("Menu/Players");
		for (int i = 0; i < 5; i++)
		{
			players.playerNameLabels[i] = s.Obj("Menu/Tournaments/Screens/ManageTeam/Name" + i).AddComponent<Text>();
			players.playerNameInputFields[i] = s.Obj("Menu/Tournaments/Screens/ManageTeam/Edit" + i).AddComponent<InputField>();
			players.playerNameInputFields[i].gameObject.SetActive(false);
		}
		// The teammates screen: each name's text sits on its edit button.
		TeamMatesCustomNamesScript mates = s.Add<TeamMatesCustomNamesScript>("Menu/Tournaments/Screens/TeamNames");
		handler.teamNamesScreen = mates.gameObject;
		for (int i = 0; i < 4; i++)
		{
			s.Obj("Menu/Tournaments/Screens/TeamNames/Friend" + i).AddComponent<Button>();
			mates.playerNamesButtonTexts[i] = s.Obj("Menu/Tournaments/Screens/TeamNames/Friend" + i + "/Text").AddComponent<Text>();
		}
		// The tourney screen: fixtures and points tabs, the next match and the play button.
		s.Add<TourneyUIScript>("Menu/Tournaments/Screens/Tourney");
		s.Add<TournamentScript>("Menu/Tournaments/Screens/Tourney").loadingScreen = menu.loadingScreen;
		handler.tourneyScreen = s.Obj("Menu/Tournaments/Screens/Tourney");
		TourneyUIScript tourney = handler.tourneyScreen.GetComponent<TourneyUIScript>();
		tourney.fixturesContainer = s.Obj("Menu/Tournaments/Screens/Tourney/Fixtures/View/Rows");
		tourney.pointsContainer = s.Obj("Menu/Tournaments/Screens/Tourney/Points/View/Rows");
		tourney.fixturesTabContent = s.Obj("Menu/Tournaments/Screens/Tourney/Fixtures");
		tourney.pointsTabContent = s.Obj("Menu/Tournaments/Screens/Tourney/Points");
		tourney.fixtureRowPrefab = TourneyRow(s, "Prefabs/FixtureRow", "num", "stage", "TeamvsTeam", "Winner");
		tourney.pointsRowPrefab = TourneyRow(s, "Prefabs/PointsRow", "Team", "Played", "Won", "Lost", "Points");
		tourney.pointsGroupHeaderPrefab = TourneyRow(s, "Prefabs/PointsHeader", "Team");
		// The knocked-out screen answers the tourney screen's check.
		s.Add<KnockoutScript>("Menu/Knockout").knockedOutParent = s.Hidden("Menu/Knockout/Screen");
		// The popups the tourney list opens.
		TourneyUnlockPopup unlock = s.Add<TourneyUnlockPopup>("Popups/tourneyUnlockPopup");
		unlock.cupsprites = new Sprite[15];
		s.Add<ModesUnlockScript>("Popups/tourneyUnlockPopup");
		s.Add<TourneyContinuePopup>("Popups/tournamentNewContinueParent/tourneyNewContinue");
		s.Add<TournamentNewContinueHandler>("Popups/tournamentNewContinueParent/tourneyNewContinue");
		s.Add<TournamentNewContinueHandler>("Popups/tournamentNewContinueParent/tournament1NewContinue");
	}

	/// <summary>
	/// A row the code copies, with a Text on each named child.
	/// </summary>
	static GameObject TourneyRow(SceneBuilder s, string path, params string[] children)
	{
		foreach (string child in children)
		{
			s.Obj(path + "/" + child).AddComponent<Text>();
		}
		return s.Obj(path);
	}
}
