/*
 * Fills the unlock popup with the selected tournament's name, its unlock cost in coins and a cup
 * sprite picked by tournament index.
 */
using UnityEngine;
using UnityEngine.UI;

public class TourneyUnlockPopup : MonoBehaviour {

	public Text txtTourneyTitle;
	public Text txtUnlockCost;
	public Image tourneyCup;
	public Sprite[] cupsprites;

	void OnEnable()
	{
		TournamentInfo info = GameConstants.tournaMents [GameConstants.CurrentTourneyIndex];
		txtTourneyTitle.text = info.name;
		txtUnlockCost.text = info.unlockCost.ToString () + " coins";
		// cupsprites needs an entry for every tournament index.
		tourneyCup.sprite = cupsprites [GameConstants.CurrentTourneyIndex];
	}
}
