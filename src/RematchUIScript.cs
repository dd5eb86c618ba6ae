/*
 * Shows the rematch balance. The text is set from StoreConstants.rematchesBalance on enable and
 * then replaced by the string carried in each REMATCH_BALANCE message until the component is
 * disabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class RematchUIScript : MonoBehaviour
{
	public Text rematchText;

	private void OnEnable()
	{
		rematchText.text = StoreConstants.rematchesBalance.ToString();
		Messenger.AddListener(MessengerTerms.REMATCH_BALANCE, new Callback<string>(updateRematches));
		Messenger.MarkAsPermanent(MessengerTerms.REMATCH_BALANCE);
	}

	private void OnDisable()
	{
		Messenger.RemoveListener(MessengerTerms.REMATCH_BALANCE, new Callback<string>(updateRematches));
	}

	private void updateRematches(string rematches)
	{
		rematchText.text = rematches;
	}
}
