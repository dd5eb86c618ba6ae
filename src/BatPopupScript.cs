/*
 * Backs one bat's purchase popup. On every enable it maps currentBat 1 to 5 to a name and shows
 * that bat's coin price from DynamicStoreConstants, and its buy button broadcasts BUY_BAT with
 * currentBat.
 */
using UnityEngine;
using UnityEngine.UI;
using Prime31;

public class BatPopupScript : MonoBehaviour, IStorePopupScript {

	public int currentBat;
	public Button buyBtn;
	public Text batPrice;

	string batName;
	string ga_fours_conditions_text;
	string ga_sixes_conditions_text;
	string ga_coins_conditions_text;

	void OnEnable () {
		enableDisableButton ();
	}
	void Start () {
		buyBtn.onClick.AddListener (() => {buyButtonHandler ();});
	}

	public void enableDisableButton() {
		// Prices are offset by one: currentBat 1 shows bat2Coins and currentBat 5 shows bat6Coins.
		// Any value outside 1 to 5 leaves both the name and the price label unchanged.
		if (currentBat == 1) {
			batName = "DhobiBat";
			batPrice.text = DynamicStoreConstants.bat2Coins.ToString ();
		} else if (currentBat == 2) {
			batName = "MetalPipe";
			batPrice.text = DynamicStoreConstants.bat3Coins.ToString ();
		} else if (currentBat == 3) {
			batName = "PlasticBat";
			batPrice.text = DynamicStoreConstants.bat4Coins.ToString ();
		} else if (currentBat == 4) {
			batName = "RookieBat";
			batPrice.text = DynamicStoreConstants.bat5Coins.ToString ();
		} else if (currentBat == 5) {
			batName = "SuperBat";
			batPrice.text = DynamicStoreConstants.bat6Coins.ToString ();
		}
	}

	public void buyButtonHandler() {
		Debug.Log ("BUY BAT CALLED");
		Messenger.Broadcast<int>(MessengerTerms.BUY_BAT, currentBat);

	}

	public void checkUnlockCondition(int foursrequired, int sixesrequired, int coinsrequired) {
	}
}
