// The host's Store scene, loaded on top of the menu or the pause screen.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static partial class SceneTable
{
	static void Store(SceneBuilder s)
	{
	}
}
