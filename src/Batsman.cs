/*
 * Drives one batsman's look: outfit colors, which bat sprite is shown, and shot animations played
 * through the Animator's Action integer.
 */
using UnityEngine;
using System.Collections;

public class Batsman : MonoBehaviour {
	public BatVariations bat;
	public BatsmanShots shotPlayed;
	public CharacterEnum characterID;
	public Animator batsmanAnimator;
	public SpriteRenderer bottomSprite, headSprite, shoesSprite, stripesSprite, topSprite;
	public BatCollider myCollider;
	public bool isStriker;
	public SpriteRenderer[] batSprites;
	public AudioClip[] batHitSounds;

	public void SetColors(Color bottomCol, Color headCol, Color shoesCol, Color stripesCol, Color topCol)
	{
		bottomSprite.color = bottomCol;
		headSprite.color = headCol;
		shoesSprite.color = shoesCol;
		stripesSprite.color = stripesCol;
		topSprite.color = topCol;
	}

	public void SetStriker(bool strike)
	{
		isStriker = strike;
	}

	public bool GetStriker()
	{
		return isStriker;
	}

	/// <summary>
	/// Only the sprite whose index equals the enum value is activated, and the collider gets that
	/// bat's hit sound, so batSprites and batHitSounds must follow BatVariations order; the call
	/// also makes this batsman striker and records the bat globally.
	/// </summary>
	public void SetBat(BatVariations bat)
	{
		GameConstants.currentUsedBat = bat;

		isStriker = true;

		int tempBatID = (int)bat;

		for (int i = 0; i < batSprites.Length; i++) {
			if(i == tempBatID)
			{
				batSprites[i].gameObject.SetActive(true);
				myCollider.hitSound = batHitSounds [i];
			}
			else
			{
				batSprites[i].gameObject.SetActive(false);
			}
		}
	}

	public void Play(BatsmanShots shotName)
	{
		StartCoroutine (PlayShot ((int)shotName));
	}

	/// <summary>
	/// Action is set to the shot and, after the yield, set back to Stance, so the Animator sees the
	/// shot value only briefly.
	/// </summary>
	IEnumerator PlayShot (int actionID)
	{
		batsmanAnimator.SetInteger ("Action", actionID);

		yield return new WaitForSeconds (0f);

		batsmanAnimator.SetInteger ("Action", (int)BatsmanShots.Stance);
	}
}
