// Stand-in for the Unity engine: objects, components, coroutines, scenes and the player loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class Object
	{
		static int lastId;
		readonly int id = ++lastId;
		string objectName = "";
		internal bool destroyed;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		public override string ToString() => name + " (" + GetType().FullName + ")";

		public override bool Equals(object other) => other is Object o ? this == o : other == null && destroyed;

		public override int GetHashCode() => id;

		static bool Alive(Object o) => (object)o != null && !o.destroyed;

		public static bool operator ==(Object a, Object b)
		{
			bool la = Alive(a), lb = Alive(b);
			return la && lb ? ReferenceEquals(a, b) : la == lb;
		}

		public static bool operator !=(Object a, Object b) => !(a == b);

		public static implicit operator bool(Object o) => Alive(o);

		public static void Destroy(Object obj, float t = 0f)
		{
			if (Alive(obj))
			{
				EngineLoop.destroys.Add((obj, Time.time + t));
			}
		}

		public static void DestroyImmediate(Object obj) => EngineLoop.Kill(obj, true);

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go)
			{
				go.transform.root.gameObject.keep = true;
			}
		}

		public static T Instantiate<T>(T original) where T : Object => Instantiate(original, null);

		public static T Instantiate<T>(T original, Transform parent) where T : Object
		{
			if (original is GameObject go)
			{
				return (T)(Object)EngineLoop.Clone(go, parent);
			}
			// Any other object is copied field by field and returned without Awake. The copy stays
			// on the same GameObject, outside its component list, and parent is ignored. Unity
			// instead clones the whole GameObject a component sits on.
			T copy = (T)original.MemberwiseClone();
			copy.name = original.name + "(Clone)";
			return copy;
		}

		public static Object FindObjectOfType(Type type) => FindObjectsOfType(type).FirstOrDefault();

		public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));

		public static Object[] FindObjectsOfType(Type type)
		{
			IEnumerable<GameObject> live = EngineLoop.Objects.Where(o => o.activeInHierarchy);
			if (type == typeof(GameObject))
			{
				return live.ToArray();
			}
			return live.SelectMany(o => o.components).Where(c => type.IsInstanceOfType(c)).ToArray();
		}

		public static T[] FindObjectsOfType<T>() where T : Object => FindObjectsOfType(typeof(T)).Cast<T>().ToArray();
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		internal bool keep;
		public Transform transform { get; internal set; }

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			this.name = name;
			// Every object gets a RectTransform here, whereas Unity gives a new GameObject a plain
			// Transform.
			transform = new RectTransform();
			transform.gameObject = this;
			components.Add(transform);
			EngineLoop.objects.Add(this);
		}

		public GameObject gameObject => this;

		public bool activeSelf => active;

		public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			if (active == value)
			{
				return;
			}
			bool was = activeInHierarchy;
			active = value;
			if (was != activeInHierarchy)
			{
				EngineLoop.Activate(this, !was);
			}
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			if (typeof(Transform).IsAssignableFrom(type))
			{
				return transform;
			}
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			EngineLoop.Added(c);
			return c;
		}

		public Component GetComponent(Type type) => components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);

		public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));

		public Component[] GetComponents(Type type) => components.Where(c => type.IsInstanceOfType(c) && !c.destroyed).ToArray();

		public T[] GetComponents<T>() => GetComponents(typeof(T)).Cast<T>().ToArray();

		public T GetComponentInParent<T>()
		{
			for (Transform t = transform; t != null; t = t.parent)
			{
				T c = t.gameObject.GetComponent<T>();
				if (c != null)
				{
					return c;
				}
			}
			return default(T);
		}

		public void SendMessage(string methodName, object value = null)
		{
			// A method that no component has is skipped silently, whereas Unity's default
			// RequireReceiver option logs an error.
			foreach (Component c in components.ToArray())
			{
				EngineLoop.Message(c, methodName, value);
			}
		}

		public static GameObject Find(string name)
		{
			string[] parts = name.Trim('/').Split('/');
			foreach (GameObject o in EngineLoop.Objects)
			{
				if (!o.activeInHierarchy)
				{
					continue;
				}
				Transform t = o.transform;
				int i = parts.Length - 1;
				while (i >= 0 && t != null && t.name == parts[i])
				{
					t = t.parent;
					i--;
				}
				if (i < 0 && (!name.StartsWith("/") || t == null))
				{
					return o;
				}
			}
			return null;
		}
	}

	public class Component : Object
	{
		internal bool awake, started, pending;

		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public Component GetComponent(Type type) => gameObject.GetComponent(type);

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		public T GetComponentInParent<T>() => gameObject.GetComponentInParent<T>();

		public void SendMessage(string methodName, object value = null) => gameObject.SendMessage(methodName, value);
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		/// <summary>
		/// This is a plain field, so setting it moves no children, unlike Unity's world position,
		/// which children follow.
		/// </summary>
		public Vector3 position;
		public Vector3 eulerAngles;

		public Transform parent
		{
			get { return parentTransform; }
			set { SetParent(value); }
		}

		public Transform root => parentTransform == null ? this : parentTransform.root;

		public int childCount => children.Count;

		/// <summary>
		/// worldPositionStays is ignored and no position changes on reparenting, whereas Unity
		/// adjusts the local or world position according to it.
		/// </summary>
		public void SetParent(Transform p, bool worldPositionStays = true)
		{
			bool was = gameObject.activeInHierarchy;
			parentTransform?.children.Remove(this);
			parentTransform = p;
			p?.children.Add(this);
			if (was != gameObject.activeInHierarchy)
			{
				EngineLoop.Activate(gameObject, !was);
			}
		}

		public Transform GetChild(int index) => children[index];

		public Transform Find(string path)
		{
			Transform t = this;
			foreach (string part in path.Split('/'))
			{
				t = t.children.FirstOrDefault(c => c.name == part);
				if (t == null)
				{
					return null;
				}
			}
			return t;
		}

		/// <summary>
		/// This only subtracts position; Unity also undoes rotation, scale and every parent's
		/// transform.
		/// </summary>
		public Vector3 InverseTransformPoint(Vector3 point) => point - position;
	}

	public class RectTransform : Transform
	{
		public Vector2 anchoredPosition;
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value)
				{
					return;
				}
				isEnabled = value;
				if (awake && !pending && gameObject.activeInHierarchy)
				{
					EngineLoop.Message(this, value ? "OnEnable" : "OnDisable");
				}
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine co = new Coroutine { owner = this };
			if (!gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
				co.done = true;
				return co;
			}
			co.stack.Push(routine);
			co.Step();
			if (!co.done)
			{
				EngineLoop.routines.Add(co);
			}
			return co;
		}

		public Coroutine StartCoroutine(string methodName, object value = null)
		{
			Coroutine co = StartCoroutine((IEnumerator)EngineLoop.Message(this, methodName, value));
			co.method = methodName;
			return co;
		}

		public void StopCoroutine(string methodName) => EngineLoop.routines.ForEach(co => co.done |= co.owner == this && co.method == methodName);

		public void StopAllCoroutines() => EngineLoop.StopRoutines(this);

		public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, 0f);

		public void InvokeRepeating(string methodName, float time, float repeatRate) => EngineLoop.invokes.Add(new EngineLoop.Invocation { owner = this, method = methodName, due = Time.time + time, rate = repeatRate });

		public void CancelInvoke(string methodName) => EngineLoop.invokes.RemoveAll(i => i.owner == this && i.method == methodName);

		public static void print(object message) => Debug.Log(message);
	}

	public class YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal string method;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal Func<bool> wait;
		internal bool done;

		internal void Step()
		{
			while (!done)
			{
				if (wait != null && !wait())
				{
					return;
				}
				wait = null;
				IEnumerator top = stack.Peek();
				bool more;
				try
				{
					more = top.MoveNext();
				}
				catch (Exception e)
				{
					Debug.LogException(e);
					done = true;
					return;
				}
				if (!more)
				{
					stack.Pop();
					done = stack.Count == 0;
					continue;
				}
				int frame = Time.frameCount;
				switch (top.Current)
				{
				case IEnumerator nested:
					stack.Push(nested);
					break;
				case WaitForSeconds w:
					float end = Time.time + w.seconds;
					wait = () => Time.frameCount > frame && Time.time >= end;
					return;
				case WaitForSecondsRealtime r:
					float realEnd = Time.realtimeSinceStartup + r.waitTime;
					wait = () => Time.frameCount > frame && Time.realtimeSinceStartup >= realEnd;
					return;
				case Coroutine c:
					wait = () => c.done;
					return;
				case AsyncOperation op:
					wait = () => op.isDone;
					return;
				default:
					wait = () => Time.frameCount > frame;
					return;
				}
			}
		}
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public sealed class WaitForSecondsRealtime
	{
		public float waitTime;

		public WaitForSecondsRealtime(float time)
		{
			waitTime = time;
		}
	}

	public abstract class CustomYieldInstruction : IEnumerator
	{
		public abstract bool keepWaiting { get; }

		public object Current => null;

		public bool MoveNext() => keepWaiting;

		public void Reset() { }
	}

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
	}

	/// Host-facing: the player loop and the engine's bookkeeping of objects.
	public static class EngineLoop
	{
		public const float FrameTime = 0.02f;

		internal class Invocation
		{
			public MonoBehaviour owner;
			public string method;
			public float due, rate;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> routines = new List<Coroutine>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static readonly List<(Object obj, float due)> destroys = new List<(Object, float)>();
		static readonly List<Component> queued = new List<Component>();
		static readonly List<(string scene, LoadSceneMode mode, AsyncOperation op)> loads = new List<(string, LoadSceneMode, AsyncOperation)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal static Scene activeScene = new Scene { name = "", buildIndex = -1 };

		public static bool Building { get; set; }

		public static IEnumerable<GameObject> Objects => objects.ToArray();

		public static void EndBuild()
		{
			Building = false;
			Component[] list = queued.ToArray();
			queued.Clear();
			foreach (Component c in list)
			{
				c.pending = false;
				if (!c.destroyed && c.gameObject.activeInHierarchy)
				{
					Wake(c);
				}
			}
		}

		public static void Frame()
		{
			Time.Advance();
			MonoBehaviour[] live = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToArray();
			foreach (MonoBehaviour b in live)
			{
				if (Runs(b) && !b.started)
				{
					b.started = true;
					if (Message(b, "Start") is IEnumerator routine)
					{
						b.StartCoroutine(routine);
					}
				}
			}
			if (Time.timeScale > 0f)
			{
				// FixedUpdate runs exactly once a frame while timeScale is above 0. Unity runs it
				// once per elapsed fixed step, which can be zero or several times a frame.
				Pass(live, "FixedUpdate");
			}
			Pass(live, "Update");
			foreach (Invocation i in invokes.ToArray())
			{
				if (i.owner.destroyed)
				{
					invokes.Remove(i);
				}
				else if (Time.time >= i.due && invokes.Contains(i))
				{
					if (i.rate > 0f)
					{
						i.due += i.rate;
					}
					else
					{
						invokes.Remove(i);
					}
					Message(i.owner, i.method);
				}
			}
			WWW.Settle();
			foreach (Coroutine co in routines.ToArray())
			{
				co.Step();
			}
			routines.RemoveAll(co => co.done);
			Pass(live, "LateUpdate");
			// OnGUI gets one call a frame here, whereas Unity calls it once per GUI event, often
			// several times a frame.
			Pass(live, "OnGUI");
			foreach (var d in destroys.ToArray())
			{
				if (Time.time >= d.due)
				{
					destroys.Remove(d);
					Kill(d.obj, true);
				}
			}
			ApplyLoads();
			Input.Advance();
		}

		static bool Runs(MonoBehaviour b) => !b.destroyed && b.awake && !b.pending && b.enabled && b.gameObject.activeInHierarchy;

		static void Pass(MonoBehaviour[] live, string message)
		{
			foreach (MonoBehaviour b in live)
			{
				if (b.started && Runs(b))
				{
					Message(b, message);
				}
			}
		}

		static MethodInfo Method(Type type, string name)
		{
			MethodInfo m;
			if (!methods.TryGetValue((type, name), out m))
			{
				for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				{
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.Where(x => x.Name == name && x.GetParameters().Length <= 1).OrderBy(x => x.GetParameters().Length).FirstOrDefault();
				}
				methods[(type, name)] = m;
			}
			return m;
		}

		internal static object Message(Component c, string name, object arg = null)
		{
			MethodInfo m = Method(c.GetType(), name);
			if (m == null || c.destroyed)
			{
				return null;
			}
			try
			{
				return m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { arg });
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
				return null;
			}
		}

		internal static void Added(Component c)
		{
			if (Building)
			{
				c.pending = true;
				queued.Add(c);
			}
			else if (c.gameObject.activeInHierarchy)
			{
				Wake(c);
			}
		}

		static void Wake(Component c)
		{
			if (c.pending || c.destroyed)
			{
				return;
			}
			if (!c.awake)
			{
				c.awake = true;
				Message(c, "Awake");
			}
			if (c is Behaviour b && b.enabled && c.gameObject.activeInHierarchy)
			{
				Message(c, "OnEnable");
			}
		}

		static void Sleep(Component c)
		{
			if (c.awake && !c.pending && c is Behaviour b && b.enabled)
			{
				Message(c, "OnDisable");
			}
			StopRoutines(c);
		}

		internal static void StopRoutines(Component c)
		{
			foreach (Coroutine co in routines)
			{
				if (co.owner == (object)c)
				{
					co.done = true;
				}
			}
		}

		internal static void Activate(GameObject go, bool on)
		{
			foreach (Component c in go.components.ToArray())
			{
				if (go.activeInHierarchy != on)
				{
					return;
				}
				if (on)
				{
					Wake(c);
				}
				else
				{
					Sleep(c);
				}
			}
			foreach (Transform t in go.transform.children.ToArray())
			{
				if (t.gameObject.active)
				{
					Activate(t.gameObject, on);
				}
			}
		}

		internal static void Kill(Object obj, bool messages)
		{
			if ((object)obj == null || obj.destroyed)
			{
				return;
			}
			// A Transform matches none of the branches and stays alive without any message,
			// whereas Unity refuses with an error.
			if (obj is GameObject go)
			{
				go.transform.parent?.children.Remove(go.transform);
				KillTree(go, messages && go.activeInHierarchy, messages);
			}
			else if (obj is Component c && !(obj is Transform))
			{
				if (messages && c.gameObject.activeInHierarchy)
				{
					Sleep(c);
				}
				if (messages && c.awake)
				{
					Message(c, "OnDestroy");
				}
				StopRoutines(c);
				c.gameObject.components.Remove(c);
				c.destroyed = true;
			}
			else if (!(obj is Transform))
			{
				obj.destroyed = true;
			}
		}

		static void KillTree(GameObject go, bool disable, bool messages)
		{
			bool on = disable && go.active;
			foreach (Component c in go.components.ToArray())
			{
				if (on)
				{
					Sleep(c);
				}
				StopRoutines(c);
			}
			foreach (Transform t in go.transform.children.ToArray())
			{
				KillTree(t.gameObject, on, messages);
			}
			foreach (Component c in go.components.ToArray())
			{
				if (messages && c.awake && !c.pending)
				{
					Message(c, "OnDestroy");
				}
				c.destroyed = true;
			}
			go.destroyed = true;
			objects.Remove(go);
		}

		internal static GameObject Clone(GameObject original, Transform parent)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(original, map);
			copy.name = original.name + "(Clone)";
			foreach (var pair in map)
			{
				if (pair.Key is Component c && !(c is Transform))
				{
					CopyFields(c, (Component)pair.Value, map);
				}
			}
			copy.transform.SetParent(parent);
			foreach (Component c in map.Values.OfType<Component>())
			{
				if (!(c is Transform))
				{
					Added(c);
				}
			}
			return copy;
		}

		static GameObject CopyTree(GameObject original, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(original.name);
			copy.active = original.active;
			map[original] = copy;
			Transform from = original.transform, to = copy.transform;
			map[from] = to;
			to.position = from.position;
			to.eulerAngles = from.eulerAngles;
			((RectTransform)to).anchoredPosition = ((RectTransform)from).anchoredPosition;
			foreach (Component c in original.components)
			{
				if (!(c is Transform))
				{
					Component cc = (Component)Activator.CreateInstance(c.GetType(), true);
					cc.gameObject = copy;
					copy.components.Add(cc);
					map[c] = cc;
				}
			}
			foreach (Transform child in from.children)
			{
				CopyTree(child.gameObject, map).transform.SetParent(to);
			}
			return copy;
		}

		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			if (from is Behaviour b)
			{
				((Behaviour)to).enabled = b.enabled;
			}
			for (Type t = from.GetType(); t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// Every writable field is copied, including private and unserialized ones, and
					// UnityEvent fields keep what the new instance's constructor gave them. Unity
					// copies only serialized fields and does carry persistent UnityEvent listeners
					// over.
					if (!f.IsInitOnly && !typeof(UnityEventBase).IsAssignableFrom(f.FieldType))
					{
						f.SetValue(to, Remap(f.GetValue(from), map));
					}
				}
			}
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o)
			{
				return map.TryGetValue(o, out Object mapped) ? mapped : o;
			}
			if (value is Array array)
			{
				Array copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++)
				{
					copy.SetValue(Remap(copy.GetValue(i), map), i);
				}
				return copy;
			}
			if (value is IList list && value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>))
			{
				IList copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list)
				{
					copy.Add(Remap(item, map));
				}
				return copy;
			}
			// Any other reference, including a plain class object, is shared by original and
			// clone, whereas Unity gives each clone its own copy of serializable ones.
			return value;
		}

		internal static void RequestLoad(string scene, LoadSceneMode mode, AsyncOperation op)
		{
			if (mode == LoadSceneMode.Single)
			{
				foreach (var l in loads.Where(l => l.mode == LoadSceneMode.Single && l.op != null))
				{
					l.op.isDone = true;
				}
				loads.RemoveAll(l => l.mode == LoadSceneMode.Single);
			}
			loads.Add((scene, mode, op));
		}

		static void ApplyLoads()
		{
			var requests = loads.ToArray();
			loads.Clear();
			foreach (var l in requests.Where(l => l.mode == LoadSceneMode.Single).Concat(requests.Where(l => l.mode == LoadSceneMode.Additive)))
			{
				Scene scene = new Scene { name = l.scene, buildIndex = Array.IndexOf(SceneManager.SceneNames, l.scene) };
				if (l.mode == LoadSceneMode.Single)
				{
					foreach (GameObject o in objects.ToArray())
					{
						if (!o.destroyed && o.transform.parent == null && !o.keep)
						{
							Kill(o, true);
						}
					}
					activeScene = scene;
				}
				SceneManager.Raise(scene, l.mode);
				if (l.mode == LoadSceneMode.Single)
				{
					foreach (Component c in objects.SelectMany(o => o.components).ToArray())
					{
						if (c.awake && !c.destroyed && c.gameObject.activeInHierarchy)
						{
							Message(c, "OnLevelWasLoaded", scene.buildIndex);
						}
					}
				}
				if (l.op != null)
				{
					l.op.isDone = true;
				}
			}
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
		public int buildIndex { get; internal set; }
	}

	public enum LoadSceneMode
	{
		Single,
		Additive
	}

	public static class SceneManager
	{
		/// Host-facing: the build order; a scene's buildIndex is its place here.
		public static string[] SceneNames = new string[0];

		public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

		internal static void Raise(Scene scene, LoadSceneMode mode) => sceneLoaded?.Invoke(scene, mode);


		public static Scene GetActiveScene() => EngineLoop.activeScene;

		public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single) => EngineLoop.RequestLoad(sceneName, mode, null);

		public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
		{
			AsyncOperation op = new AsyncOperation();
			EngineLoop.RequestLoad(sceneName, mode, op);
			return op;
		}
	}
}
