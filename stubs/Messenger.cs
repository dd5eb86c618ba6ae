// Replaces the Messenger plug-in: events named by a string, with listeners of 0 to 2 arguments.
using System;
using System.Collections.Generic;

public delegate void Callback();

public delegate void Callback<T>(T arg1);

public delegate void Callback<T, U>(T arg1, U arg2);

/// A broadcast reaches the listeners of its name whose signature matches; others, or none, are passed over.
public static class Messenger
{
	static readonly Dictionary<string, List<Delegate>> listeners = new Dictionary<string, List<Delegate>>();
	static readonly HashSet<string> permanent = new HashSet<string>();

	/// The name keeps its listeners through Cleanup.
	public static void MarkAsPermanent(string eventType)
	{
		permanent.Add(eventType);
	}

	/// Drops the listeners of every name not marked permanent (run on each scene load).
	public static void Cleanup()
	{
		foreach (string name in new List<string>(listeners.Keys))
		{
			if (!permanent.Contains(name))
			{
				listeners.Remove(name);
			}
		}
	}

	public static void AddListener(string eventType, Callback handler)
	{
		Add(eventType, handler);
	}

	public static void AddListener<T>(string eventType, Callback<T> handler)
	{
		Add(eventType, handler);
	}

	public static void AddListener<T, U>(string eventType, Callback<T, U> handler)
	{
		Add(eventType, handler);
	}

	public static void RemoveListener(string eventType, Callback handler)
	{
		Remove(eventType, handler);
	}

	public static void RemoveListener<T>(string eventType, Callback<T> handler)
	{
		Remove(eventType, handler);
	}

	public static void RemoveListener<T, U>(string eventType, Callback<T, U> handler)
	{
		Remove(eventType, handler);
	}

	public static void Broadcast(string eventType)
	{
		foreach (Delegate d in Listeners(eventType))
		{
			(d as Callback)?.Invoke();
		}
	}

	public static void Broadcast<T>(string eventType, T arg1)
	{
		foreach (Delegate d in Listeners(eventType))
		{
			(d as Callback<T>)?.Invoke(arg1);
		}
	}

	public static void Broadcast<T, U>(string eventType, T arg1, U arg2)
	{
		foreach (Delegate d in Listeners(eventType))
		{
			(d as Callback<T, U>)?.Invoke(arg1, arg2);
		}
	}

	static void Add(string eventType, Delegate handler)
	{
		if (!listeners.TryGetValue(eventType, out List<Delegate> list))
		{
			listeners[eventType] = list = new List<Delegate>();
		}
		list.Add(handler);
	}

	static void Remove(string eventType, Delegate handler)
	{
		if (listeners.TryGetValue(eventType, out List<Delegate> list))
		{
			list.Remove(handler);
		}
	}

	/// A copy, so that listeners may come and go during a broadcast.
	static List<Delegate> Listeners(string eventType)
	{
		return listeners.TryGetValue(eventType, out List<Delegate> list) ? new List<Delegate>(list) : new List<Delegate>();
	}
}
