using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Extra methods on lists.
/// </summary>
public static class ListExtensions
{
	/// <summary>
	/// Shuffles the list in place (Fisher-Yates).
	/// </summary>
	public static void Shuffle<T> (this List<T> list)
	{
		for (int i = 0; i < list.Count - 1; i++) {
			int j = Random.Range (i, list.Count);
			T t = list [i];
			list [i] = list [j];
			list [j] = t;
		}
	}
}
