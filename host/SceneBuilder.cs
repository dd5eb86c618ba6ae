// The host's part of a scene load: makes a scene's objects and fills their empty references the way the engine's inspector would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class SceneBuilder
{
	readonly List<Component> added = new List<Component>();
	readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();

	/// <summary>
	/// The object at a path such as "Canvas/Popup", made (active) with its parents where it isn't yet.
	/// </summary>
	public GameObject Obj(string path)
	{
		GameObject found;
		if (objects.TryGetValue(path, out found))
		{
			return found;
		}
		int slash = path.LastIndexOf('/');
		GameObject made = new GameObject(path.Substring(slash + 1));
		if (slash > 0)
		{
			made.transform.SetParent(Obj(path.Substring(0, slash)).transform);
		}
		objects[path] = made;
		return made;
	}

	/// <summary>
	/// A component on the object at path (by default an object named after the type).
	/// </summary>
	public T Add<T>(string path = null) where T : Component
	{
		T component = Obj(path ?? typeof(T).Name).AddComponent<T>();
		added.Add(component);
		return component;
	}

	/// <summary>
	/// An object that the scene holds hidden until the code shows it.
	/// </summary>
	public GameObject Hidden(string path)
	{
		GameObject hidden = Obj(path);
		hidden.SetActive(false);
		return hidden;
	}

	/// <summary>
	/// Several distinct components, on objects named path plus their number from 1.
	/// </summary>
	public T[] Many<T>(string path, int count) where T : Component
	{
		return Enumerable.Range(1, count).Select(n => Add<T>(path + n)).ToArray();
	}

	/// <summary>
	/// Fills each null reference of the scene's components: with the scene's own (or a kept) component of that
	/// type where there is one, else, for an engine type, with a blank object named after the field.
	/// </summary>
	public void Fill()
	{
		for (int i = 0; i < added.Count; i++)
		{
			Component owner = added[i];
			if (owner.GetType().Assembly != typeof(InitScript).Assembly)
			{
				continue;
			}
			foreach (FieldInfo field in owner.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
			{
				if (field.IsInitOnly || field.GetCustomAttribute<NonSerializedAttribute>() != null || (!field.IsPublic && field.GetCustomAttribute<SerializeField>() == null))
				{
					continue;
				}
				System.Type type = field.FieldType;
				if (type.IsArray && Fills(type.GetElementType()))
				{
					Array array = (Array)field.GetValue(owner) ?? Array.CreateInstance(type.GetElementType(), 0);
					for (int k = 0; k < array.Length; k++)
					{
						array.SetValue(array.GetValue(k) ?? Find(type.GetElementType(), owner, field.Name + k), k);
					}
					field.SetValue(owner, array);
				}
				else if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>) && Fills(type.GetGenericArguments()[0]))
				{
					IList list = (IList)field.GetValue(owner) ?? (IList)Activator.CreateInstance(type);
					int capacity = (int)type.GetProperty("Capacity").GetValue(list);
					while (list.Count < capacity)
					{
						list.Add(Find(type.GetGenericArguments()[0], owner, field.Name + list.Count));
					}
					field.SetValue(owner, list);
				}
				else if (Fills(type) && (object)field.GetValue(owner) == null)
				{
					field.SetValue(owner, Find(type, owner, field.Name));
				}
			}
		}
	}

	static bool Fills(System.Type type)
	{
		return typeof(UnityEngine.Object).IsAssignableFrom(type) && !type.IsAbstract;
	}

	object Find(System.Type type, Component owner, string name)
	{
		Component own = added.FirstOrDefault(c => type.IsInstanceOfType(c) && c != owner);
		if (own != null)
		{
			return own;
		}
		if (type.Assembly != typeof(GameObject).Assembly)
		{
			return typeof(Component).IsAssignableFrom(type) ? UnityEngine.Object.FindObjectOfType(type) : null;
		}
		if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
		{
			GameObject blank = new GameObject(name);
			blank.transform.SetParent(owner.transform);
			if (type == typeof(GameObject))
			{
				return blank;
			}
			if (type == typeof(Transform))
			{
				return blank.transform;
			}
			return blank.AddComponent(type);
		}
		UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(type);
		asset.name = name;
		return asset;
	}
}
