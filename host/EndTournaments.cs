// The host's EndScene, tournament part: the cup that the final win screen shows.
using UnityEngine;
using UnityEngine.UI;

public static partial class SceneTable
{
	static partial void EndTournaments(SceneBuilder s, EndScreenUIScript end)
	{
		end.cups = new Sprite[15];
		end.cupImage = s.Obj("EndScreen/tournamentModeFinalWinScreen/Cup").AddComponent<Image>();
		end.txtCupText = s.Obj("EndScreen/tournamentModeFinalWinScreen/CupText").AddComponent<Text>();
	}
}
