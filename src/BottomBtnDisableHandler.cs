/*
 * Shows or hides the shop, back and coins buttons in response to the "bottomButtons" message,
 * which carries the screen being shown; the listener is attached only while the object is enabled.
 */
using UnityEngine;

public class BottomBtnDisableHandler : MonoBehaviour
{
	public GameObject shopBtn;
	public GameObject backBtn;
	public GameObject playBtn;
	public GameObject coinsBtn;
		// Use this for initialization
		void Start ()
		{	
		}

	void OnEnable()
	{
		Debug.Log ("INSIDE BOTTOM HANDLER");
		Messenger.AddListener<ScreensEnum> ("bottomButtons", disableButtons);
		Messenger.MarkAsPermanent ("bottomButtons");
	}

	void OnDisable()
	{
		Messenger.RemoveListener<ScreensEnum> ("bottomButtons", disableButtons);
	}

	public void disableButtons(ScreensEnum currentScreen)
	{
		// Each screen value matches at most one check below. Screens not named leave the buttons
		// as they were, and coinsBtn is only ever hidden here.
		if (currentScreen == ScreensEnum.ArcadeModeScreen) {
						shopBtn.SetActive (false);
						backBtn.SetActive (false);
				}
		
		if (currentScreen == ScreensEnum.TournamentModeSreen || currentScreen==ScreensEnum.GullyKaRajaModeScreen || currentScreen == ScreensEnum.PlayerNameScreen) 
		{
						shopBtn.SetActive (false);
						backBtn.SetActive (false);
				}

		if (currentScreen == ScreensEnum.IntroScreen) {
						shopBtn.SetActive (true);
						backBtn.SetActive (true);
				}

		if (currentScreen == ScreensEnum.GullyKaRajaMainScreen) {
						shopBtn.SetActive (false);
						backBtn.SetActive (true);
				}

		if (currentScreen == ScreensEnum.BettingScreen) {
			shopBtn.SetActive (false);
			backBtn.SetActive (false);
			coinsBtn.SetActive(false);
		}
	}
}
