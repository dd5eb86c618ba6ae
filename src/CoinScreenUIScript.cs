/*
 * Runs the coin store screen. Enabling fills five value and price labels, with slot 0 as a free
 * grant. Start calls CheckTime, which compares the saved claim time with the clock to show either
 * the free button or the countdown. Claiming the free grant credits coins, saves the claim time
 * and sets FreeTimer, which the FreeCoinTimer countdown reads; paid packs go through StoreHelper.
 */
using UnityEngine;
using Prime31;
using UnityEngine.UI;
using System;

public class CoinScreenUIScript : MonoBehaviour {

	public GameObject TimeKeeper;
	public Button[] coinGetBtn = new Button[5];
	public Text[] coinValueText = new Text[5];
	public Text[] coinAmountText = new Text[5];

	void OnEnable () {
		coinValueText [0].text = DynamicStoreConstants.coins1Value.ToString ();
		coinValueText [1].text = DynamicStoreConstants.coins2Value.ToString ();
		coinValueText [2].text = DynamicStoreConstants.coins3Value.ToString ();
		coinValueText [3].text = DynamicStoreConstants.coins4Value.ToString ();
		coinValueText [4].text = DynamicStoreConstants.coins5Value.ToString ();
		// Slot 0 is the free grant; paid slots 1 to 4 take their display prices from
		// GameConstants.
		coinAmountText [0].text = "FREE";
		coinAmountText [1].text = GameConstants.DynamicPrice_1 ;
		coinAmountText [2].text = GameConstants.DynamicPrice_2;
		coinAmountText [3].text = GameConstants.DynamicPrice_3;
		coinAmountText [4].text = GameConstants.DynamicPrice_4;
	}
	void Start () {
		CheckTime();
	}

	public void buyFreeCoins() {
		StoreConstants.coinBalance += DynamicStoreConstants.coins1Value;
		GameConstants.EarnedCoins += DynamicStoreConstants.coins1Value;
		// 14400 seconds is 4 hours, the same gap CheckTime tests with hoursSinceClaim >= 4.
		EtceteraAndroid.scheduleNotification( 14400, "Gully Cricket", "Your FREE COINS are ready!", "Your FREE COINS are ready!", "No extra data", "small_icon", "large_icon", -1);
		coinGetBtn [0].gameObject.SetActive (false);
		TimeKeeper.gameObject.SetActive (true);
		// Hour and minute feed the elapsed-hours math in CheckTime and the countdown; day, month
		// and year feed the date checks.
		PlayerPrefs.SetInt ("CurrentHour", System.DateTime.Now.Hour);
		PlayerPrefs.SetInt ("CurrentMinute", System.DateTime.Now.Minute);
		PlayerPrefs.SetInt ("CurrentSeconds", System.DateTime.Now.Second);

		PlayerPrefs.SetInt ("CurrentDay", System.DateTime.Now.Day);
		PlayerPrefs.SetInt ("CurrentMonth", System.DateTime.Now.Month);
		PlayerPrefs.SetInt ("CurrentYear", System.DateTime.Now.Year);

		Debug.Log ("Free Coins successful");
		PlayerPrefsX.SetBool ("FreeTimer", true);
		GAHelper.LogEvent ("Collect - " + DynamicStoreConstants.coins1Value.ToString () + " Coins","Tapped");
	}

	/// <summary>
	/// Pack n is logged with the value of slot n + 1, because slot 0 of the value labels is the
	/// free grant. This method only starts a purchase through StoreHelper with this GameObject and
	/// credits no coins itself.
	/// </summary>
	public void buyCoinPack1() {
		StoreHelper.BuyProduct ("com.ralnovan.gullycoinpack1", gameObject);
		GAHelper.LogEvent ("Get Coin Pack 1 - " + DynamicStoreConstants.coins2Value.ToString () + " Coins","Tapped");
	}

	public void buyCoinPack2() {
		StoreHelper.BuyProduct ("com.ralnovan.gullycoinspack2", gameObject);
		GAHelper.LogEvent ("Get Coin Pack 2 - " + DynamicStoreConstants.coins3Value.ToString () + " Coins","Tapped");
	}

	public void buyCoinPack3() {
		StoreHelper.BuyProduct ("com.ralnovan.gullycoinspack3", gameObject);
		GAHelper.LogEvent ("Get Coin Pack 3 - " + DynamicStoreConstants.coins4Value.ToString () + " Coins","Tapped");
	}

	public void buyCoinPack4() {
		StoreHelper.BuyProduct ("com.ralnovan.gullycoinspack4", gameObject);
		GAHelper.LogEvent ("Get Coin Pack 4 - " + DynamicStoreConstants.coins5Value.ToString () + " Coins","Tapped");
	}

	/// <summary>
	/// Shows the free button when 4 whole hours have passed or the date has moved on; otherwise it
	/// shows the countdown. In each case FreeTimer is set to match what is shown.
	/// </summary>
	void CheckTime() {
		// Whole hours passed since the claim's hour and minute, across midnight too; on a later date
		// the Day check below unlocks it.
		int hoursSinceClaim = ((System.DateTime.Now.Hour * 60 + System.DateTime.Now.Minute - PlayerPrefs.GetInt ("CurrentHour") * 60 - PlayerPrefs.GetInt ("CurrentMinute") + 1440) % 1440) / 60;
		Debug.Log ("Current Hour: " + PlayerPrefs.GetInt ("CurrentHour") + " TemP: " + hoursSinceClaim + " NowHour: " + System.DateTime.Now.Hour);
		if (hoursSinceClaim >= 4) {
			coinGetBtn [0].gameObject.SetActive (true);
			TimeKeeper.gameObject.SetActive (false);
			PlayerPrefsX.SetBool ("FreeTimer", false);
			Debug.Log ("Entering Temp>=4");
		} else if (System.DateTime.Now.Day > PlayerPrefs.GetInt ("CurrentDay")) {
			coinGetBtn [0].gameObject.SetActive (true);
			TimeKeeper.gameObject.SetActive (false);
			PlayerPrefsX.SetBool ("FreeTimer", false);
			Debug.Log ("Entering Day");
		} else if (System.DateTime.Now.Month > PlayerPrefs.GetInt ("CurrentMonth")) {
			coinGetBtn [0].gameObject.SetActive (true);
			TimeKeeper.gameObject.SetActive (false);
			PlayerPrefsX.SetBool ("FreeTimer", false);
			Debug.Log ("Entering Month");
		} else if (System.DateTime.Now.Year > PlayerPrefs.GetInt ("CurrentYear")) {
			coinGetBtn [0].gameObject.SetActive (true);
			TimeKeeper.gameObject.SetActive (false);
			PlayerPrefsX.SetBool ("FreeTimer", false);
			Debug.Log ("Entering Year");
		} else {
			coinGetBtn [0].gameObject.SetActive (false);
			TimeKeeper.gameObject.SetActive (true);
			PlayerPrefsX.SetBool ("FreeTimer", true);
			Debug.Log ("Entering Disabled");
		}
	}
}
