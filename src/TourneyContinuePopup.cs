/*
 * Sets the continue popup's message to name the selected tournament each time the popup is
 * enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class TourneyContinuePopup : MonoBehaviour {

	public Text txtPopupText;
	
	void OnEnable()
	{
		txtPopupText.text = string.Format("{0} is in progress. Do you wish to continue?", GameConstants.tournaMents [GameConstants.CurrentTourneyIndex].name);
	}
}
