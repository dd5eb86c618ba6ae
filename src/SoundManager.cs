using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the menu music and the match's sound effects on one kept sound object; silent while
/// sound is off.
/// </summary>
public class SoundManager
{
	static AudioSource music, effects;

	/// <summary>
	/// The sound object is made on first use and kept across scenes.
	/// </summary>
	static void MakeSources ()
	{
		if (music == null) {
			GameObject go = new GameObject ("SoundManager");
			Object.DontDestroyOnLoad (go);
			music = go.AddComponent<AudioSource> ();
			music.loop = true;
			effects = go.AddComponent<AudioSource> ();
		}
	}

	public static void PlayMainScore ()
	{
		if (!GameConstants.soundsEnabled) {
			return;
		}
		MakeSources ();
		if (!music.isPlaying) {
			music.clip = Resources.Load<AudioClip> ("MainScore");
			music.Play ();
			Debug.Log ("Sound: menu music");
		}
	}

	public static void StopMainScore ()
	{
		if (music != null) {
			music.Stop ();
		}
	}

	public static void PlayBatHit (AudioClip clip)
	{
		PlayEffect (clip);
	}

	public static void PlayStumpHit (AudioClip clip)
	{
		PlayEffect (clip);
	}

	public static void PlayFielderSound (AudioClip clip)
	{
		PlayEffect (clip);
	}

	public static void PlayExtraHit (AudioClip clip)
	{
		PlayEffect (clip);
	}

	static void PlayEffect (AudioClip clip)
	{
		if (!GameConstants.soundsEnabled || clip == null) {
			return;
		}
		MakeSources ();
		effects.clip = clip;
		effects.Play ();
		Debug.Log ("Sound: " + clip.name);
	}

	/// <summary>
	/// Flips the sound setting and shows the on or off image to match.
	/// </summary>
	public static void ToggleSound (Image on, Image off)
	{
		GameConstants.soundsEnabled = !GameConstants.soundsEnabled;
		on.gameObject.SetActive (GameConstants.soundsEnabled);
		off.gameObject.SetActive (!GameConstants.soundsEnabled);
		if (!GameConstants.soundsEnabled) {
			StopMainScore ();
		}
	}
}
