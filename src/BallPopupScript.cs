/*
 * Backs one ball's purchase popup. Each time it is enabled it maps currentBall 1 to 4 to a ball
 * name, and its buy button broadcasts BUY_BALL carrying currentBall for listeners to handle.
 */
using UnityEngine;
using UnityEngine.UI;
using Prime31;

public class BallPopupScript : MonoBehaviour, IStorePopupScript {

	public int currentBall;
	public Button buyBtn;
	string ballName;
	string ga_fours_conditions_text;
	string ga_sixes_conditions_text;
	string ga_coins_conditions_text;
	void OnEnable () {
		enableDisableButton ();
	}
	void Start () {
		buyBtn.onClick.AddListener (() => {buyButtonHandler ();});
	}

	/// <summary>
	/// A value outside 1 to 4 leaves ballName at its previous value.
	/// </summary>
	public void enableDisableButton() {
		if (currentBall == 1) {
			ballName = "Pattern";
		} else if (currentBall == 2) {
			ballName = "SoftRubber";
		} else if (currentBall == 3) {
			ballName = "HardRubber";
		} else if (currentBall == 4) {
			ballName = "BestQuality";
		}
	}

	public void buyButtonHandler() {
		Messenger.Broadcast<int>(MessengerTerms.BUY_BALL, currentBall);
	}

	public void checkUnlockCondition(int foursrequired, int sixesrequired, int coinsrequired) {
	}


}
