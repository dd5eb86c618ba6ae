// The host's Tutorial scene: the seven phases of the how-to-play.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static partial class SceneTable
{
	static void Tutorial(SceneBuilder s)
	{
	}
}
