/*
 * Plays the train clip through SoundManager, but only while sounds are enabled.
 */
using UnityEngine;

	public class TrainSound : MonoBehaviour
	{
		public AudioClip trainSound;

		public void PlayTrainSound ()
		{
			if (GameConstants.soundsEnabled) {
				SoundManager.PlayExtraHit (trainSound);
			}
		}
	}
