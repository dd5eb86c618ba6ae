// The host's MenuScene part for Gully Ka Raja: the team type, the three gullies' ladders, the betting popup and the gullies' popups.
using UnityEngine;
using UnityEngine.UI;

public static partial class SceneTable
{
	static partial void MenuGullies(SceneBuilder s, SelectModeUIHandler menu)
	{
		// The handler stays on screen while the mode screens are hidden, so it keeps its listeners.
		GullyKaRajaUIHandler gullies = s.Add<GullyKaRajaUIHandler>("Menu/GullyKaRaja");
		s.Add<OpponentTargetManager>("Menu/GullyKaRaja");
		gullies.teamTypeSelectionScreen = s.Hidden("Menu/GullyKaRaja/TeamType");
		gullies.profileScreen = s.Obj("Menu/Profile");
		gullies.playerSelectionScript = s.Obj("Menu/Players").GetComponent<PlayerSelectionScript>() ?? s.Add<PlayerSelectionScript>("Menu/Players");
		// The ladders' play buttons and the betting popup's start button call GullyKaRajaScript.
		GullyKaRajaScript play = s.Add<GullyKaRajaScript>("Menu/GullyKaRaja/Gullies");
		play.loadingScreen = menu.loadingScreen;
		gullies.gullyScreens = play.gameObject;
		Gully1UIScript gully1 = s.Add<Gully1UIScript>("Menu/GullyKaRaja/Gullies/Gully1");
		Ladder(s, gully1, gully1.lockSprites, gully1.checkSprites, gully1.playButtons, gully1.opponentTeamNameText);
		Gully2UIScript gully2 = s.Add<Gully2UIScript>("Menu/GullyKaRaja/Gullies/Gully2");
		Ladder(s, gully2, gully2.lockSprites, gully2.checkSprites, gully2.playButtons, gully2.opponentTeamNameText);
		Gully3UIScript gully3 = s.Add<Gully3UIScript>("Menu/GullyKaRaja/Gullies/Gully3");
		Ladder(s, gully3, gully3.lockSprites, gully3.checkSprites, gully3.playButtons, gully3.opponentTeamNameText);
		gullies.gully1Screen = gully1.gameObject;
		gullies.gully2Screen = gully2.gameObject;
		gullies.gully3Screen = gully3.gameObject;
		gullies.gullyScreens.SetActive(false);
		// The stakes sit in the lower part of the popup, which the no-coins panel replaces.
		BettingScreenScript betting = s.Add<BettingScreenScript>("Popups/bettingPopup");
		betting.lowerParent = s.Obj("Popups/bettingPopup/Stakes");
		Toggle[] stakes = { Stake(s, 1, out betting.bet1Text), Stake(s, 2, out betting.bet2Text), Stake(s, 3, out betting.bet3Text) };
		betting.toggle1 = stakes[0];
		betting.toggle2 = stakes[1];
		betting.toggle3 = stakes[2];
		// The stakes are one toggle group: a stake turned on turns the others off, then the popup hears of it.
		foreach (Toggle stake in stakes)
		{
			Toggle chosen = stake;
			stake.onValueChanged.AddListener(on =>
			{
				for (int i = 0; i < stakes.Length && on; i++)
				{
					if (stakes[i] != chosen)
					{
						stakes[i].isOn = false;
					}
				}
				betting.selectedBet();
			});
		}
		Label(s.Add<TournamentNewContinueHandler>("Popups/tournamentNewContinueParent/gully1NewContinue").gameObject, "Play this gully again?");
		// The unlock popups' ModesUnlockScript shows a gully's Buy or Unlock button and unlocks it for PopUpVisibilityHandler.
		if (s.Obj("Popups/tournamentUnlockParent").GetComponent<ModesUnlockScript>() == null)
		{
			s.Add<ModesUnlockScript>("Popups/tournamentUnlockParent");
		}
	}

	/// <summary>
	/// A ladder's 15 matches, each with its lock, won tick, play button and opponent's name.
	/// </summary>
	static void Ladder(SceneBuilder s, Component ladder, GameObject[] locks, GameObject[] checks, GameObject[] plays, Text[] names)
	{
		string path = "Menu/GullyKaRaja/Gullies/" + ladder.name;
		for (int i = 0; i < 15; i++)
		{
			string match = path + "/Match" + (i + 1);
			locks[i] = s.Obj(match + "/Locked");
			checks[i] = s.Obj(match + "/Won");
			plays[i] = s.Obj(match + "/Play");
			names[i] = s.Obj(match + "/Opponent").AddComponent<Text>();
		}
		ladder.gameObject.SetActive(false);
	}

	/// <summary>
	/// One stake of the betting popup: its toggle and its amount.
	/// </summary>
	static Toggle Stake(SceneBuilder s, int n, out Text amount)
	{
		Toggle toggle = s.Obj("Popups/bettingPopup/Stakes/Bet" + n).AddComponent<Toggle>();
		amount = s.Obj("Popups/bettingPopup/Stakes/Bet" + n + "/Amount").AddComponent<Text>();
		return toggle;
	}
}
