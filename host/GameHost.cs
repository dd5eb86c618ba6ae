// The host's part: builds each scene the game loads, runs the player loop and does what the player's touch screen and back key do.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Prime31;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameHost
{
	/// <summary>
	/// Set only by the quit command; HasQuit and the wait loop also honour
	/// Application.quitRequested.
	/// </summary>
	bool quit;

	public bool HasQuit
	{
		get { return quit || Application.quitRequested; }
	}

	/// <summary>
	/// Build must be subscribed before the first load is queued. LoadScene only queues that load,
	/// so the Frame that follows is what raises sceneLoaded and builds the first name in
	/// SceneTable.Names. A RANDOM_SEED that is not an integer makes int.Parse throw.
	/// </summary>
	public void Start()
	{
		string seed = Environment.GetEnvironmentVariable("RANDOM_SEED");
		if (!string.IsNullOrEmpty(seed))
		{
			UnityEngine.Random.InitState(int.Parse(seed));
		}
		SceneManager.SceneNames = SceneTable.Names;
		SceneManager.sceneLoaded += Build;
		SceneManager.LoadScene(SceneTable.Names[0]);
		Frame();
	}

	public void Quit()
	{
		PlayerPrefs.Save();
	}

	/// <summary>
	/// While EngineLoop.Building is true, each added component waits as pending. Awake and OnEnable
	/// therefore run only in EndBuild, after SceneTable.Build and Fill have set every field.
	/// </summary>
	void Build(Scene scene, LoadSceneMode mode)
	{
		SceneBuilder builder = new SceneBuilder();
		EngineLoop.Building = true;
		SceneTable.Build(scene.name, builder);
		builder.Fill();
		EngineLoop.EndBuild();
		Console.WriteLine("Scene loaded: " + scene.name);
	}

	void Frame()
	{
		EngineLoop.Frame();
		Deliveries.Frame();
	}

	/// <summary>
	/// Blank lines and lines starting with # are skipped. The split keeps at most three parts, so
	/// "type A.b hi there" gives arg "A.b" and rest "hi there". A failing command is printed and
	/// never thrown.
	/// </summary>
	public void Do(string line)
	{
		line = line.Trim();
		if (line.Length == 0 || line.StartsWith("#"))
		{
			return;
		}
		Console.WriteLine("> " + line);
		string[] parts = line.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
		string arg = parts.Length > 1 ? parts[1] : "";
		string rest = parts.Length > 2 ? parts[2] : null;
		try
		{
			switch (parts[0])
			{
			case "tap":
				Tap(arg, rest);
				Frame();
				break;
			case "type":
				TypeText(arg, rest ?? "");
				Frame();
				break;
			case "key":
				// The key is down for one frame and up for the next, so the game sees a press and
				// a release.
				Input.SetKey((KeyCode)Enum.Parse(typeof(KeyCode), arg), true);
				Frame();
				Input.SetKey((KeyCode)Enum.Parse(typeof(KeyCode), arg), false);
				Frame();
				break;
			case "swipe":
				Swipe(arg);
				break;
			case "alert":
				EtceteraAndroidManager.ClickAlertButton(line.Substring(line.IndexOf(' ') + 1));
				Frame();
				break;
			case "wait":
				float seconds = float.Parse(arg, CultureInfo.InvariantCulture);
				// Each pass adds 0.02 s, so wait 1 runs about 50 frames and wait 0 runs none.
				for (float t = 0; t < seconds && !HasQuit; t += EngineLoop.FrameTime)
				{
					Frame();
				}
				break;
			case "show":
				Show();
				break;
			case "quit":
				quit = true;
				break;
			default:
				Console.WriteLine("Unknown command: " + parts[0]);
				break;
			}
		}
		catch (Exception e)
		{
			Console.WriteLine("Command failed: " + (e.InnerException ?? e).Message);
		}
	}

	static System.Type GameType(string name)
	{
		// A full name is tried in the game's assembly first, then a simple name among the engine
		// assembly's types.
		System.Type t = typeof(InitScript).Assembly.GetType(name) ?? typeof(GameObject).Assembly.GetTypes().FirstOrDefault(x => x.Name == name);
		if (t == null)
		{
			throw new ArgumentException("No type " + name);
		}
		return t;
	}

	static Component Live(System.Type type)
	{
		// Inactive objects are searched too, only so the error can tell a missing component from a
		// hidden one; the first active match wins.
		Component[] all = EngineLoop.Objects.SelectMany(o => o.GetComponents(type)).ToArray();
		Component shown = all.FirstOrDefault(c => c.gameObject.activeInHierarchy);
		if (shown == null)
		{
			throw new ArgumentException(all.Length == 0 ? "No " + type.Name + " in the scene" : type.Name + " is not on screen");
		}
		return shown;
	}

	void Tap(string target, string value)
	{
		// The target is split at its last dot; a target with no dot makes Substring throw, and Do
		// reports the failure.
		int dot = target.LastIndexOf('.');
		System.Type type = GameType(target.Substring(0, dot));
		string name = target.Substring(dot + 1);
		// A value picks a one-parameter public method and no value picks a parameterless one; with
		// neither, the member is read as a field holding a control.
		int count = value == null ? 0 : 1;
		MethodInfo method = type.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)
			.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == count);
		if (method == null)
		{
			TapControl(type, name, target);
			return;
		}
		object[] args = count == 0 ? new object[0] : new[] { Convert(value, method.GetParameters()[0].ParameterType) };
		// Static methods need no instance, so only instance taps require the component to be on
		// screen.
		method.Invoke(method.IsStatic ? null : Live(type), args);
		Action click;
		// Method taps then run any action SceneTable.Clicks keeps under the same target string;
		// control taps skip this step.
		if (SceneTable.Clicks.TryGetValue(target, out click))
		{
			click();
		}
	}

	/// <summary>
	/// A tap on a button or a toggle that a component holds in a field (or in an array, as field[n]), as the player's finger would do it.
	/// </summary>
	static void TapControl(System.Type type, string name, string target)
	{
		Selectable control = FieldValue(type, name) as Selectable;
		if (control == null)
		{
			throw new ArgumentException("No button " + target);
		}
		if (!control.gameObject.activeInHierarchy)
		{
			throw new ArgumentException(target + " is not on screen");
		}
		// A Selectable that is neither a toggle nor a button fails the cast below, and Do reports
		// it.
		if (control is Toggle)
		{
			((Toggle)control).isOn = !((Toggle)control).isOn;
		}
		else
		{
			((Button)control).onClick.Invoke();
		}
	}

	static object Convert(string value, System.Type type)
	{
		// Enums parse by member name and GameObjects come from Find; everything else uses
		// invariant culture, so "1.5" parses the same in every locale.
		if (type.IsEnum)
		{
			return Enum.Parse(type, value);
		}
		if (type == typeof(GameObject))
		{
			return GameObject.Find(value);
		}
		return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// A field's value on the component on screen, or its entry n where the name ends in [n]; null for no such field.
	/// </summary>
	static object FieldValue(System.Type type, string name)
	{
		int index = -1;
		if (name.EndsWith("]"))
		{
			// "slots[2]" gives index 2 and field "slots"; without brackets the index stays -1 and
			// the field's own value is returned.
			index = int.Parse(name.Substring(name.IndexOf('[') + 1).TrimEnd(']'));
			name = name.Substring(0, name.IndexOf('['));
		}
		FieldInfo field = type.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
		if (field == null)
		{
			return null;
		}
		// Instance fields are read through Live, so a hidden component throws; static fields need
		// no instance.
		object value = field.GetValue(field.IsStatic ? null : Live(type));
		return index >= 0 ? ((IList)value)[index] : value;
	}

	void TypeText(string target, string text)
	{
		int dot = target.LastIndexOf('.');
		object value = FieldValue(GameType(target.Substring(0, dot)), target.Substring(dot + 1));
		if (value is InputField)
		{
			((InputField)value).text = text;
		}
		else
		{
			((Text)value).text = text;
		}
	}

	void Swipe(string direction)
	{
		// The start point uses integer division, so a 1080 by 1920 screen starts at (540, 640);
		// each swipe moves 300 pixels on each axis it uses.
		Vector3 from = new Vector3(Screen.width / 2, Screen.height / 3, 0);
		Vector3 move;
		switch (direction)
		{
		case "up": move = new Vector3(0, 300, 0); break;
		case "down": move = new Vector3(0, -300, 0); break;
		case "left": move = new Vector3(-300, 0, 0); break;
		case "right": move = new Vector3(300, 0, 0); break;
		case "upleft": move = new Vector3(-300, 300, 0); break;
		case "upright": move = new Vector3(300, 300, 0); break;
		case "tap": move = Vector3.zero; break;
		default: throw new ArgumentException("No swipe " + direction);
		}
		// Press, move and release fall on separate frames, so the game sees down, drag and up.
		Input.SetMouse(true, from);
		Frame();
		Input.SetMouse(true, from + move);
		Frame();
		Input.SetMouse(false, from + move);
		Frame();
	}

	static string PathOf(Transform t)
	{
		return t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;
	}

	void Show()
	{
		Console.WriteLine("Scene: " + Application.loadedLevelName);
		foreach (GameObject o in EngineLoop.Objects.Where(o => o.activeInHierarchy))
		{
			foreach (Text text in o.GetComponents<Text>())
			{
				if (!string.IsNullOrEmpty(text.text))
				{
					Console.WriteLine("  " + PathOf(o.transform) + ": " + text.text);
				}
			}
		}
	}
}
