// Replaces the PlayerPrefsX plug-in: bools and arrays kept in the engine's PlayerPrefs (a bool as 1/0, an array as JSON text).
using System.Text.Json;
using UnityEngine;

public static class PlayerPrefsX
{
	public static bool GetBool(string name, bool defaultValue = false)
	{
		return PlayerPrefs.HasKey(name) ? PlayerPrefs.GetInt(name) == 1 : defaultValue;
	}

	public static void SetBool(string name, bool value)
	{
		PlayerPrefs.SetInt(name, value ? 1 : 0);
	}

	public static int[] GetIntArray(string key)
	{
		return Get<int>(key);
	}

	public static void SetIntArray(string key, int[] intArray)
	{
		Set(key, intArray);
	}

	public static string[] GetStringArray(string key)
	{
		return Get<string>(key);
	}

	public static void SetStringArray(string key, string[] stringArray)
	{
		Set(key, stringArray);
	}

	public static bool[] GetBoolArray(string key)
	{
		return Get<bool>(key);
	}

	public static void SetBoolArray(string key, bool[] boolArray)
	{
		Set(key, boolArray);
	}

	/// A missing key gives an empty array.
	static T[] Get<T>(string key)
	{
		string text = PlayerPrefs.GetString(key);
		return string.IsNullOrEmpty(text) ? new T[0] : JsonSerializer.Deserialize<T[]>(text);
	}

	static void Set<T>(string key, T[] array)
	{
		PlayerPrefs.SetString(key, JsonSerializer.Serialize(array));
	}
}
