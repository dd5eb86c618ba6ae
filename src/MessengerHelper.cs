/*
 * Survives scene changes and calls Messenger.Cleanup after every level load.
 */
using UnityEngine;

public sealed class MessengerHelper : MonoBehaviour 
{
	void Awake()
	{
		DontDestroyOnLoad(this.gameObject);
	}
	public void OnLevelWasLoaded(int unused)
	{
		Messenger.Cleanup();
	}
}
