// The host's scenes: what each scene the game loads holds, as the engine's scene files would.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static partial class SceneTable
{
	/// <summary>
	/// The build order: Init is loaded first.
	/// </summary>
	public static readonly string[] Names = { "Init", "Intro", "MenuScene", "MatchPlayScene", "EndScene", "Store", "Tutorial", "Blank" };

	/// <summary>
	/// What a tap on a code's method does beside calling it, by the tap's target, where the scene's button did more.
	/// </summary>
	public static readonly Dictionary<string, Action> Clicks = new Dictionary<string, Action>();

	static readonly Dictionary<string, Action<SceneBuilder>> rows = new Dictionary<string, Action<SceneBuilder>>
	{
		["Init"] = Init,
		["Intro"] = Intro,
		["MenuScene"] = MenuScene,
		["MatchPlayScene"] = MatchPlayScene,
		["EndScene"] = EndScene,
		["Store"] = Store,
		["Tutorial"] = Tutorial,
		["Blank"] = s => { },
	};

	public static void Build(string scene, SceneBuilder builder)
	{
		Action<SceneBuilder> row;
		if (rows.TryGetValue(scene, out row))
		{
			row(builder);
		}
		else
		{
			Console.WriteLine("Scene not in the host's table: " + scene);
		}
	}

	static void Init(SceneBuilder s)
	{
		// InitScript keeps its object across scenes: the purchase query and the log viewer ride along with it.
		s.Add<InitScript>("Init").dyn = s.Add<LoadDynamicValues>().gameObject;
		s.Add<InAppPurchaseScript>("Init");
		s.Add<Reporter>("Init");
		s.Add<ReporterGUI>("Init");
		s.Add<AdMaker>();
		s.Add<MessengerHelper>();
		s.Add<SendEmailData>("GooglePlay");
		s.Add<GooglePlayScript>("GooglePlay");
	}

	static void Intro(SceneBuilder s)
	{
		IntroScript intro = s.Add<IntroScript>();
		intro.exitPopup = Label(s.Obj("ExitPopup"), "Exit the game?");
		intro.exitPopup.SetActive(false);
	}

	/// <summary>
	/// A text on an object, so that `show` tells the player which screen or button is up; it is not one of the game's own texts.
	/// </summary>
	static GameObject Label(GameObject o, string text)
	{
		o.AddComponent<UnityEngine.UI.Text>().text = text;
		return o;
	}
}
