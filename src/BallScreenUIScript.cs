/*
 * Drives the ball store screen. Equip buttons save which ball is equipped in PlayerPrefs and then
 * redraw the entries. While the screen is enabled, REFRESH_STORE messages trigger the same redraw.
 * Get buttons open one of four unlock popups under popupParent.
 */
using UnityEngine;
using Prime31;
using UnityEngine.UI;

public class BallScreenUIScript : MonoBehaviour, IStoreScreenUI {

	public GameObject popupParent;
	public Button[] ballEquipBtn = new Button[5];
	public Button[] ballGetBtn = new Button[4];
	public GameObject[] ballSelectedImage = new GameObject[5];
	public GameObject[] ballUnlockPopups = new GameObject[4];
	public Text[] ballDynamicPrices = new Text[4];
	public GameObject[] ballParents = new GameObject[5];

	void Start () {
		// Button slot i equips ball i + 1, so the five buttons cover balls 1 to 5.
		ballEquipBtn[0].onClick.AddListener (() => {equipHandler(1);});
		ballEquipBtn[1].onClick.AddListener (() => {equipHandler(2);});
		ballEquipBtn[2].onClick.AddListener (() => {equipHandler(3);});
		ballEquipBtn[3].onClick.AddListener (() => {equipHandler(4);});
		ballEquipBtn[4].onClick.AddListener (() => {equipHandler(5);});
	}

	void OnEnable () {
		Messenger.AddListener<string> (MessengerTerms.REFRESH_STORE, refreshButtons);
		Messenger.MarkAsPermanent (MessengerTerms.REFRESH_STORE);
		ballDynamicPrices [0].text = DynamicStoreConstants.ball2Coins.ToString();
		ballDynamicPrices [1].text = DynamicStoreConstants.ball3Coins.ToString();
		ballDynamicPrices [2].text = DynamicStoreConstants.ball4Coins.ToString();
		ballDynamicPrices [3].text = DynamicStoreConstants.ball5Coins.ToString();
	}

	void OnDisable () {
		Messenger.RemoveListener<string> (MessengerTerms.REFRESH_STORE, refreshButtons);
	}
	/// <summary>
	/// Demotes the current status 2 entry to 1 first, so equipping ball 5 while Ball3 is at 2
	/// leaves Ball3 at 1 and Ball5 at 2.
	/// </summary>
	public void equipHandler(int ball) {
		unEquipItem ();
		PlayerPrefs.SetInt ("Ball" + ball  + "Status", 2);
		refreshButtons();
	}

	public void refreshButtons(string s= "") {
		Debug.Log("REFRESH BUTTONS");

		foreach(var ballParent in ballParents) {
			// Turning each parent off and back on reruns its components' OnDisable and OnEnable,
			// which is what redraws them; the string argument is ignored.
			ballParent.SetActive(false);
		}

		foreach(var ballParent in ballParents) {
			ballParent.SetActive(true);
		}
	}

	public void getItemHandler(int ball) {
		hideAllPopups ();
		popupParent.SetActive (true);
		// Ball 2 opens popup 0 and ball 5 opens popup 3, so only balls 2 to 5 are valid here.
		ballUnlockPopups [ball - 2].SetActive (true);

	}

	public void hideAllPopups() {
		popupParent.SetActive (false);
		foreach (var item in ballUnlockPopups) {
			item.SetActive (false);
		}
	}

	public void unEquipItem() {
		for(int i = 1 ; i <= 6 ; i++) {
			if(PlayerPrefs.GetInt("Ball" + i + "Status") == 2) {
				PlayerPrefs.SetInt("Ball" + i + "Status",1);
			}
		}
	}
}
