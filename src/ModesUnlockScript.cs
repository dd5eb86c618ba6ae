/*
 * Shows either a buy or an unlock button for a locked tournament or gully mode, and performs the
 * unlock. OnEnable reads the shared currentTournament key and a store status value to choose which
 * button of a pair is visible. unlockTourney pays for the tournament at
 * GameConstants.CurrentTourneyIndex from the coin balance, marks it unlocked, refreshes
 * tournamentUIHandler and persists progress. unlockCups unlocks by cup number through PlayerPrefs
 * flags without touching coins.
 */
using UnityEngine;
using UnityEngine.UI;

public class ModesUnlockScript : MonoBehaviour {
/// <summary>
/// Set from outside before this object is enabled. OnEnable matches it exactly against tournament2
/// to tournament6, gully2 and gully3, and any other value, including the empty default, leaves
/// every button as it is.
/// </summary>
public static string currentTournament = string.Empty;
public Button tour2BuyButton;
public Button tour2UnlockButton;
	public Button tour3BuyButton;
	public Button tour3UnlockButton;
	public Button tour4BuyButton;
	public Button tour4UnlockButton;
	public Button tour5BuyButton;
	public Button tour5UnlockButton;
	public Button tour6BuyButton;
	public Button tour6UnlockButton;
	public Button gully2BuyButton;
	public Button gully3BuyButton;
	public Button gully2UnlockButton;
	public Button gully3UnlockButton;
	public TournamentModeUIHandler tournamentUIHandler;

	/// <summary>
	/// Runs on each enable, so button visibility is recomputed from the current store state
	/// whenever the panel opens. A status above zero shows the unlock button and hides the buy
	/// button, and zero or below does the reverse.
	/// </summary>
	void OnEnable () {
if (currentTournament == "tournament2") {
			Debug.Log("STORE UNLOCK"+StoreConstants.Bat2Status);
		// tournament2 and gully2 both depend on Bat3Status.
		if (StoreConstants.Bat3Status>0) {
						tour2BuyButton.gameObject.SetActive (false);
						tour2UnlockButton.gameObject.SetActive (true);
		} else {
						tour2BuyButton.gameObject.SetActive (true);
						tour2UnlockButton.gameObject.SetActive (false);
				}

				} else if (currentTournament == "tournament3") {
			if (StoreConstants.Bat4Status >0) {
						tour3BuyButton.gameObject.SetActive (false);
						tour3UnlockButton.gameObject.SetActive (true);
				} else {
						tour3BuyButton.gameObject.SetActive (true);
						tour3UnlockButton.gameObject.SetActive (false);
				}
				} else if (currentTournament == "tournament4") {
			if (StoreConstants.Bat5Status>0) {
						tour4BuyButton.gameObject.SetActive (false);
						tour4UnlockButton.gameObject.SetActive (true);
				} else {
						tour4BuyButton.gameObject.SetActive (true);
						tour4UnlockButton.gameObject.SetActive (false);
				}
				} else if (currentTournament == "tournament5") {

			Debug.Log("STORE UNLOCK"+StoreConstants.Bat2Status);
			// tournament5 and tournament6 both depend on Bat6Status.
			if (StoreConstants.Bat6Status>0) {
						tour5BuyButton.gameObject.SetActive (false);
						tour5UnlockButton.gameObject.SetActive (true);
				} else {
						tour5BuyButton.gameObject.SetActive (true);
						tour5UnlockButton.gameObject.SetActive (false);
				}

				} else if (currentTournament == "tournament6") {
			if (StoreConstants.Bat6Status>0) {
						tour6BuyButton.gameObject.SetActive (false);
						tour6UnlockButton.gameObject.SetActive (true);
				} else {
						tour6BuyButton.gameObject.SetActive (true);
						tour6UnlockButton.gameObject.SetActive (false);
				}
				} else if (currentTournament == "gully2") {
			if (StoreConstants.Bat3Status >0) {
						gully2BuyButton.gameObject.SetActive (false);
						gully2UnlockButton.gameObject.SetActive (true);
				} else {
						gully2BuyButton.gameObject.SetActive (true);
						gully2UnlockButton.gameObject.SetActive (false);
				}
				} else if (currentTournament == "gully3") {
			if (StoreConstants.Bat5Status >0) {
						gully3BuyButton.gameObject.SetActive (false);
						gully3UnlockButton.gameObject.SetActive (true);
				} else {
						gully3BuyButton.gameObject.SetActive (true);
						gully3UnlockButton.gameObject.SetActive (false);
				}
				}

				}
	
	public void unlockTourney(){
		// Coins are checked against the cost of the tournament at CurrentTourneyIndex. When the
		// balance is short, nothing changes and only a toast and a log message appear.
		if (StoreConstants.coinBalance >= GameConstants.tournaMents[GameConstants.CurrentTourneyIndex].unlockCost)
		{										
			StoreConstants.coinBalance -= GameConstants.tournaMents[GameConstants.CurrentTourneyIndex].unlockCost;
			// EarnedCoins is reduced only when it covers the whole cost. For a cost of 500 with
			// EarnedCoins at 300, the balance drops by 500 but EarnedCoins stays at 300.
			if (GameConstants.EarnedCoins>=GameConstants.tournaMents[GameConstants.CurrentTourneyIndex].unlockCost) {
				GameConstants.EarnedCoins-=GameConstants.tournaMents[GameConstants.CurrentTourneyIndex].unlockCost;
			}
			// Status is changed before the UI refresh calls and the persist call, so they all run
			// with the tournament already marked unlocked.
			GameConstants.tournaMents[GameConstants.CurrentTourneyIndex].status=TourneyStatus.Unlocked;
			
			tournamentUIHandler.tourneyLoad(GameConstants.CurrentTourneyIndex);
			tournamentUIHandler.tournamentLoadforGA(GameConstants.CurrentTourneyIndex);
			GameConstants.PersistTourneyProgress();
		}
		else
		{
			Prime31.EtceteraAndroid.showToast("Not Enough Coins",true);
			Debug.Log("Not Enough coins");
		}
	}
	 /// <summary>
	 /// cupId maps as follows: 1 and 2 unlock tournaments 2 and 3, 3 and 4 unlock gully 2 and 3, and
	 /// 5 to 7 unlock tournaments 4 to 6. Any other value does nothing. No coins are checked or
	 /// spent here.
	 /// </summary>
	 public void unlockCups(int cupId)
	{
       
		// Lock state here lives in PlayerPrefs strings, separate from the tournaMents status that
		// unlockTourney changes. The GA index passed is the tournament number, not cupId, so cup 5
		// reports 4.
		if(cupId==1)
		{
			PlayerPrefs.SetString(PlayerPrefTerms.TOURNAMENT2_LOCK_STATUS, "unlocked");
			tournamentUIHandler.tournament2Load();
			tournamentUIHandler.tournamentLoadforGA(2);
		}
		else if(cupId==2)
		{
			PlayerPrefs.SetString(PlayerPrefTerms.TOURNAMENT3_LOCK_STATUS, "unlocked");
			tournamentUIHandler.tournament3Load();
			tournamentUIHandler.tournamentLoadforGA(3);
		}
		else if(cupId==3)
		{
			// Gully unlocks only write the flag, with no UI refresh call.
			PlayerPrefs.SetString(PlayerPrefTerms.GULLY2_LOCK_STATUS, "unlocked");
		}
		else if(cupId==4)
		{
			PlayerPrefs.SetString(PlayerPrefTerms.GULLY3_LOCK_STATUS, "unlocked");
		}
		else if(cupId==5)
		{
			PlayerPrefs.SetString(PlayerPrefTerms.TOURNAMENT4_LOCK_STATUS, "unlocked");
			tournamentUIHandler.tournament4Load();
			tournamentUIHandler.tournamentLoadforGA(4);
		}
		else if(cupId==6)
		{
			PlayerPrefs.SetString(PlayerPrefTerms.TOURNAMENT5_LOCK_STATUS, "unlocked");
			tournamentUIHandler.tournament5Load();
			tournamentUIHandler.tournamentLoadforGA(5);
		}
		else if(cupId==7)
		{
			PlayerPrefs.SetString(PlayerPrefTerms.TOURNAMENT6_LOCK_STATUS, "unlocked");
			tournamentUIHandler.tournament6Load();
			tournamentUIHandler.tournamentLoadforGA(6);
		}
	}
}
