/*
 * Drives the bat store screen for six bats. Equip buttons store one bat as status 2 in
 * PlayerPrefs, and both equips and REFRESH_STORE messages rebuild the entries by toggling their
 * parents. Get buttons open one of five unlock popups.
 */
using UnityEngine;
using Prime31;
using UnityEngine.UI;

public class BatScreenUIScript : MonoBehaviour, IStoreScreenUI {

	public GameObject popupParent;
	public Button[] batEquipBtn = new Button[6];
	public Button[] batGetBtn = new Button[5];
	public Button[] batBuyBtn = new Button[5];
	public GameObject[] batSelectedImage = new GameObject[6];
	public GameObject[] batUnlockPopups = new GameObject[5];
	public GameObject[] batParents = new GameObject[6];



	void OnEnable () {
		Messenger.AddListener<string> (MessengerTerms.REFRESH_STORE, refreshButtons);
		Messenger.MarkAsPermanent (MessengerTerms.REFRESH_STORE);
	}

	void OnDisable () {
		Messenger.RemoveListener<string> (MessengerTerms.REFRESH_STORE, refreshButtons);
	}
	void Start () {
		batEquipBtn[0].onClick.AddListener (() => {equipHandler(1);});
		batEquipBtn[1].onClick.AddListener (() => {equipHandler(2);});
		batEquipBtn[2].onClick.AddListener (() => {equipHandler(3);});
		batEquipBtn[3].onClick.AddListener (() => {equipHandler(4);});
		batEquipBtn[4].onClick.AddListener (() => {equipHandler(5);});
		batEquipBtn[5].onClick.AddListener (() => {equipHandler(6);});
	}

	public void getItemHandler(int bat) {
		hideAllPopups ();
		popupParent.SetActive (true);
		// Popups start at bat 2: bat 2 opens popup 0 and bat 6 opens popup 4, so only bats 2 to 6
		// are valid here.
		batUnlockPopups [bat - 2].SetActive (true);
	}

	public void equipHandler(int bat) {
		unEquipItem ();
		PlayerPrefs.SetInt ("Bat" + bat  + "Status", 2);
		refreshButtons ();
	}

	public void refreshButtons(string s= "") {
		Debug.Log("REFRESH BUTTONS");

		foreach(var parent in batParents) {
			parent.SetActive(false);
		}

		foreach(var parent in batParents) {
			parent.SetActive(true);
		}

	}

	public void hideAllPopups() {
		popupParent.SetActive (false);
		foreach (var item in batUnlockPopups) {
			item.SetActive (false);
		}
	}

	public void unEquipItem() {
		// Checks keys Bat1 to Bat6 and demotes any at 2 to 1, so equipHandler leaves just its
		// chosen bat at 2.
		for(int i = 1 ; i <= 6 ; i++) {
			if(PlayerPrefs.GetInt("Bat" + i + "Status") == 2) {
				PlayerPrefs.SetInt("Bat" + i + "Status",1);
			}
		}
	}
}
