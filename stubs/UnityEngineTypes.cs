// Stand-in for the Unity engine: value types, Time, Random, Mathf, Input, Debug, PlayerPrefs, Application, Resources, assets, WWW and the Android bridge.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero => new Vector2(0f, 0f);

		public static Vector2 up => new Vector2(0f, 1f);

		public float magnitude => (float)Math.Sqrt(x * x + y * y);

		public Vector2 normalized
		{
			get
			{
				float m = magnitude;
				return m > 1e-5f ? new Vector2(x / m, y / m) : zero;
			}
		}

		public void Normalize() => this = normalized;

		public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);

		public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);

		public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);

		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);

		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0f);

		public override string ToString() => string.Format("({0:F1}, {1:F1})", x, y);
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z = 0f)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3(0f, 0f, 0f);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public override string ToString() => string.Format("({0:F1}, {1:F1}, {2:F1})", x, y, z);
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1f)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white => new Color(1f, 1f, 1f);

		public static Color gray => new Color(0.5f, 0.5f, 0.5f);

		public static Color green => new Color(0f, 1f, 0f);

		public static Color yellow => new Color(1f, 0.92156863f, 0.015686275f);

		public override string ToString() => string.Format("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
	}

	public enum KeyCode
	{
		None = 0,
		Escape = 27
	}

	public enum ForceMode
	{
		Force,
		Impulse
	}

	public enum NetworkReachability
	{
		NotReachable,
		ReachableViaCarrierDataNetwork,
		ReachableViaLocalAreaNetwork
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	public static class Mathf
	{
		public static float Abs(float f) => Math.Abs(f);

		public static float Max(float a, float b) => Math.Max(a, b);

		public static int Max(int a, int b) => Math.Max(a, b);

		public static float Sqrt(float f) => (float)Math.Sqrt(f);

		public static int Clamp(int value, int min, int max) => Math.Clamp(value, min, max);

		public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);

		public static int FloorToInt(float f) => (int)Math.Floor(f);

		public static int CeilToInt(float f) => (int)Math.Ceiling(f);
	}

	public static class Time
	{
		static double now, unscaledNow;
		public static float timeScale = 1f;

		/// <summary>
		/// deltaTime is EngineLoop.FrameTime scaled by timeScale, so every frame has the same
		/// length; Unity measures the real time between frames.
		/// </summary>
		public static float deltaTime => EngineLoop.FrameTime * timeScale;

		public static float time => (float)now;

		public static float realtimeSinceStartup => (float)unscaledNow;

		public static int frameCount { get; private set; }

		internal static void Advance()
		{
			frameCount++;
			now += deltaTime;
			// realtimeSinceStartup grows by EngineLoop.FrameTime on each Advance, not by the wall
			// clock as in Unity, so a run gives the same times however fast it goes.
			unscaledNow += EngineLoop.FrameTime;
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		/// Host-facing: seeds the generator, so tests can repeat a run.
		public static void InitState(int seed) => random = new System.Random(seed);

		public static int Range(int min, int max) => max <= min ? min : random.Next(min, max);

		/// <summary>
		/// NextDouble never reaches 1, so max itself is never returned, while Unity's float Range
		/// can return max.
		/// </summary>
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>(), lastKeys = new HashSet<KeyCode>();
		static bool mouse, lastMouse;

		public static Vector3 mousePosition { get; private set; }

		public static bool GetKeyDown(KeyCode key) => keys.Contains(key) && !lastKeys.Contains(key);

		public static bool GetKeyUp(KeyCode key) => !keys.Contains(key) && lastKeys.Contains(key);

		/// <summary>
		/// Only button 0 is tracked, so any other button never reports down or up here; Unity reads
		/// every mouse button.
		/// </summary>
		public static bool GetMouseButtonDown(int button) => button == 0 && mouse && !lastMouse;

		public static bool GetMouseButtonUp(int button) => button == 0 && !mouse && lastMouse;

		/// Host-facing: presses or releases a key (the phone's back key is Escape).
		public static void SetKey(KeyCode key, bool down)
		{
			if (down)
			{
				keys.Add(key);
			}
			else
			{
				keys.Remove(key);
			}
		}

		/// Host-facing: the touch (mouse button 0) and where it is.
		public static void SetMouse(bool down, Vector3 position)
		{
			mouse = down;
			mousePosition = position;
		}

		internal static void Advance()
		{
			lastKeys.Clear();
			lastKeys.UnionWith(keys);
			lastMouse = mouse;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Width, height and dpi are fixed values here, unlike Unity, which reports the device's
		/// own screen.
		/// </summary>
		public static int width => 1280;

		public static int height => 720;

		public static float dpi => 320f;
	}

	public static class Debug
	{
		/// <summary>
		/// Always false in this stub; Unity gives true in the editor and in development builds.
		/// </summary>
		public static bool isDebugBuild => false;

		public static void Log(object message) => Console.WriteLine(message);

		public static void LogError(object message) => Console.WriteLine("Error: " + message);

		public static void LogException(Exception exception) => Console.WriteLine("Error: " + exception);
	}

	/// Kept in memory; read lazily from prefs.json in persistentDataPath and written by Save (host-facing: the host saves on quit).
	public static class PlayerPrefs
	{
		class Store
		{
			public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
			public Dictionary<string, float> floats { get; set; } = new Dictionary<string, float>();
			public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
		}

		static Store store;

		static string FilePath => Path.Combine(Application.persistentDataPath, "prefs.json");

		static Store Prefs
		{
			get
			{
				if (store == null)
				{
					store = File.Exists(FilePath) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(FilePath)) : new Store();
				}
				return store;
			}
		}

		static void Remove(string key)
		{
			Prefs.ints.Remove(key);
			Prefs.floats.Remove(key);
			Prefs.strings.Remove(key);
		}

		public static int GetInt(string key, int defaultValue = 0) => Prefs.ints.TryGetValue(key, out int v) ? v : defaultValue;

		public static float GetFloat(string key, float defaultValue = 0f) => Prefs.floats.TryGetValue(key, out float v) ? v : defaultValue;

		public static string GetString(string key, string defaultValue = "") => Prefs.strings.TryGetValue(key, out string v) ? v : defaultValue;

		public static void SetInt(string key, int value)
		{
			Remove(key);
			Prefs.ints[key] = value;
		}

		public static void SetFloat(string key, float value)
		{
			Remove(key);
			Prefs.floats[key] = value;
		}

		public static void SetString(string key, string value)
		{
			Remove(key);
			Prefs.strings[key] = value;
		}

		public static bool HasKey(string key) => Prefs.ints.ContainsKey(key) || Prefs.floats.ContainsKey(key) || Prefs.strings.ContainsKey(key);

		public static void DeleteAll() => store = new Store();

		public static void Save() => File.WriteAllText(FilePath, JsonSerializer.Serialize(Prefs));
	}

	public static class Application
	{
		/// Host-facing: set by Quit; the host then ends.
		public static bool quitRequested;

		public static string persistentDataPath
		{
			get
			{
				string path = Path.GetFullPath(Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH") ?? "./data");
				Directory.CreateDirectory(path);
				return path;
			}
		}

		/// <summary>
		/// Reachability follows only whether GAME_SERVER is set, not the device's network as in
		/// Unity.
		/// </summary>
		public static NetworkReachability internetReachability => string.IsNullOrEmpty(Environment.GetEnvironmentVariable("GAME_SERVER")) ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork;

		/// <summary>
		/// A fixed string here, where Unity returns the version from the player settings.
		/// </summary>
		public static string version => "1.8";

		public static string loadedLevelName => SceneManager.GetActiveScene().name;

		/// <summary>
		/// Only prints the address, while Unity opens it in the browser.
		/// </summary>
		public static void OpenURL(string url) => Console.WriteLine("OpenURL: " + url);

		public static void Quit()
		{
			Console.WriteLine("Application.Quit");
			quitRequested = true;
		}

		public static void LoadLevel(string name) => SceneManager.LoadScene(name);

		public static AsyncOperation LoadLevelAsync(string name) => SceneManager.LoadSceneAsync(name);

		public static void LoadLevelAdditive(string name) => SceneManager.LoadScene(name, LoadSceneMode.Additive);
	}

	/// Public fields of a plain class to and from JSON, as the engine's serializer does.
	public static class JsonUtility
	{
		static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true, NumberHandling = JsonNumberHandling.AllowReadingFromString };

		/// <summary>
		/// System.Text.Json also writes public properties, which Unity's JsonUtility leaves out.
		/// </summary>
		public static string ToJson(object obj) => JsonSerializer.Serialize(obj, obj.GetType(), options);

		public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, options);
	}

	public static class Resources
	{
		/// A TextAsset is read from Resources/ beside this assembly; any other asset is a blank of its type.
		public static Object Load(string path, Type type)
		{
			if (type == typeof(TextAsset))
			{
				string dir = Path.Combine(Path.GetDirectoryName(typeof(Resources).Assembly.Location), "Resources", Path.GetDirectoryName(path));
				string file = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").OrderBy(f => f).FirstOrDefault() : null;
				return file == null ? null : new TextAsset { name = Path.GetFileName(path), bytes = File.ReadAllBytes(file) };
			}
			Object blank = (Object)Activator.CreateInstance(type);
			blank.name = Path.GetFileName(path);
			return blank;
		}

		public static T Load<T>(string path) where T : Object => (T)Load(path, typeof(T));
	}

	public class TextAsset : Object
	{
		public byte[] bytes { get; internal set; } = new byte[0];

		public string text => Encoding.UTF8.GetString(bytes);
	}

	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class Sprite : Object
	{
		public Texture2D texture { get; } = new Texture2D();
	}

	public class AudioClip : Object { }

	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

		public void AddField(string fieldName, string value) => fields.Add(new KeyValuePair<string, string>(fieldName, value));

		public void AddField(string fieldName, int i) => AddField(fieldName, i.ToString());
	}

	/// Real HTTP off the main thread; GAME_SERVER replaces the scheme, host and port of every request.
	public class WWW : CustomYieldInstruction
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		static readonly List<Task> inFlight = new List<Task>();
		volatile bool done;
		string failure;
		byte[] data = new byte[0];
		Texture2D image;

		public WWW(string url) : this(url, null) { }

		public WWW(string url, WWWForm form)
		{
			this.url = url;
			string server = Environment.GetEnvironmentVariable("GAME_SERVER");
			if (string.IsNullOrEmpty(server))
			{
				failure = "Cannot resolve destination host";
				done = true;
				return;
			}
			inFlight.Add(Task.Run(async () =>
			{
				try
				{
					string target = new Uri(server).GetLeftPart(UriPartial.Authority) + new Uri(url).PathAndQuery;
					HttpResponseMessage response = form == null ? await client.GetAsync(target) : await client.PostAsync(target, new FormUrlEncodedContent(form.fields));
					data = await response.Content.ReadAsByteArrayAsync();
					if (!response.IsSuccessStatusCode)
					{
						failure = (int)response.StatusCode + " " + response.ReasonPhrase;
					}
				}
				catch (Exception e)
				{
					failure = e.Message;
				}
				done = true;
			}));
		}

		/// The loop waits here for the requests in flight, so each answers within the frame it was made in.
		internal static void Settle()
		{
			Task.WaitAll(inFlight.ToArray());
			inFlight.Clear();
		}

		public string url { get; private set; }

		public bool isDone => done;

		public string error => done ? failure : null;

		public byte[] bytes => done ? data : new byte[0];

		public string text => Encoding.UTF8.GetString(bytes);

		/// <summary>
		/// Always a blank Texture2D named after the url, whatever was downloaded; Unity decodes the
		/// downloaded image.
		/// </summary>
		public Texture2D texture => image ?? (image = new Texture2D { name = url });

		public override bool keepWaiting => !done;
	}

	/// No Android runtime here: calls answer the type's default, and an empty object where one is asked for.
	public class AndroidJavaObject : IDisposable
	{
		public AndroidJavaObject(string className, params object[] args) { }

		static T Answer<T>() => typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject("") : default(T);

		public T Call<T>(string methodName, params object[] args) => Answer<T>();

		public T CallStatic<T>(string methodName, params object[] args) => Answer<T>();

		public T GetStatic<T>(string fieldName) => Answer<T>();

		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
