// The host's EndScene: the result screens after a match.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static partial class SceneTable
{
	static void EndScene(SceneBuilder s)
	{
		// WinUIScript pays for the fixture just played before EndScreenUIScript.Start moves the tournament on.
		s.Add<WinUIScript>("WinUI").rateUsPopup = s.Hidden("WinUI/RateUs");
		EndScreenUIScript end = s.Add<EndScreenUIScript>("EndScreen");
		foreach (FieldInfo field in typeof(EndScreenUIScript).GetFields().Where(f => f.FieldType == typeof(GameObject)))
		{
			field.SetValue(end, s.Hidden("EndScreen/" + field.Name));
		}
		s.Add<AchievementsScript>();
		EndTournaments(s, end);
	}

	static partial void EndTournaments(SceneBuilder s, EndScreenUIScript end);
}
