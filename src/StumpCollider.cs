/*
 * Reacts when the ball enters the stump trigger. It flags a bowled dismissal, plays the stump-hit
 * and cheer sounds, makes the fielders rejoice, and runs the stump-fall animation before telling
 * MatchPlay that the batsman is out.
 */
using UnityEngine;
using System.Collections;

	public class StumpCollider : MonoBehaviour
	{

		public Animator stumpAnimator;
		public MatchPlay matchPlayer;
		public AudioClip hitSoundClip;
		public AudioClip fielderCheer;

		#region - Handle Collider for Gully Match-Play-Play

		void OnTriggerEnter (Collider col)
		{
			if (col.name == "Ball") {
				MatchPlay.isBowled = true;
				StartCoroutine (PlayWicketFall ());
				SoundManager.PlayStumpHit (hitSoundClip);
				SoundManager.PlayFielderSound (fielderCheer);

				matchPlayer.oppTeam.FielderAct (FielderActions.Rejoice);
			}
		}

		/// <summary>
		/// Sets Action to 1 at once, calls BatsmanOut after 0.6 s, then resets Action to 0 and
		/// clears isBowled 0.5 s later, so isBowled stays true for about 1.1 s.
		/// </summary>
		IEnumerator PlayWicketFall ()
		{
			stumpAnimator.SetInteger ("Action", 1);
			yield return new WaitForSeconds (0.6f);
			matchPlayer.BatsmanOut ();
			yield return new WaitForSeconds (0.5f);
			stumpAnimator.SetInteger ("Action", 0);
			MatchPlay.isBowled = false;
		}

		#endregion

	}
