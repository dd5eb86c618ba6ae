/*
 * Runs the store's tabs: it shows one of five screens with its highlight image, opens the no-coin
 * popup, and closes the store on the back key. Start opens the tab named in
 * GameConstants.currentShopScreen and then clears that name. OnEnable subscribes to "LoadStore"
 * and "StoreNoCoin", the second of which the purchase scripts broadcast, and OnDisable removes
 * both listeners. Escape destroys the GameObject named "StoreObject".
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class StoreUIScript : MonoBehaviour
{

    public GameObject batScreen;
    public GameObject ballScreen;
    public GameObject stumpScreen;
    public GameObject coinScreen;
    public GameObject rematchScreen;

    public GameObject batsEnableImage;
    public GameObject ballsEnableImage;
    public GameObject stumpsEnableImage;
    public GameObject coinsEnableImage;
    public GameObject rematchesEnableImage;

    public GameObject noCoinPopup;

    public BackBtnHandler myBackBtn;
    private BackBtnHandler[] bbs;
    private List<bool> bbOldStates;
    /// <summary>
    /// Latch so that pressing Escape calls destroyShop once; it re-arms only on key release.
    /// </summary>
    public bool isBackLeft = true;

    // Use this for initialization
    void Start()
    {
        // Unity runs OnEnable before Start, so the listeners are already registered when the first
        // tab opens.
        loadScreen(GameConstants.currentShopScreen);
        // loadScreen has just stored the chosen tab, and clearing it means the next store open
        // falls back to BatScreen unless a caller sets a name first.
        GameConstants.currentShopScreen = string.Empty;
        GameConstants.storeCount++;
        GAHelper.LogEvent("Store Access Count", "Store Accessed", GameConstants.storeCount.ToString(), 1);
    }

    private void OnEnable()
    {
        GameConstants.isShopScreenOn = true;
        Messenger.AddListener<string>("LoadStore", loadScreen);
        Messenger.MarkAsPermanent("LoadStore");
        Messenger.AddListener<string>("StoreNoCoin", loadNoCoin);
        Messenger.MarkAsPermanent("StoreNoCoin");
        BackBtnHandler.SetActiveName("Store");
    }

    void OnDisable()
    {
        BackBtnHandler.ResetActiveName();
        Messenger.RemoveListener<string>("LoadStore", loadScreen);
        Messenger.RemoveListener<string>("StoreNoCoin", loadNoCoin);
    }

    public void loadNoCoin(string s = "")
    {
        noCoinPopup.SetActive(true);
    }

    /// <summary>
    /// A null or empty name opens BatScreen. A non-empty name that matches no case still runs
    /// hideAllScreens, which leaves every tab hidden.
    /// </summary>
    public void loadScreen(string screenName = "")
    {
        //if we have some value for screen name - Set as the new current screen
        if (!string.IsNullOrEmpty(screenName))
            GameConstants.currentShopScreen = screenName;
        else
            GameConstants.currentShopScreen = "BatScreen";	// in case ref not send, set default Bats screen
        //Hide other screens
        hideAllScreens();

        //depending on the current shop screen - choose which screen to show, plus its related button
        switch (GameConstants.currentShopScreen)
        {
            case "BatScreen":
                batScreen.SetActive(true);
                batsEnableImage.SetActive(true);
                GAHelper.LogEvent("Open Bats","Tapped");
                break;
            case "BallScreen":
                ballScreen.SetActive(true);
                ballsEnableImage.SetActive(true);
                GAHelper.LogEvent("Open Balls","Tapped");
                break;
            case "StumpScreen":
                stumpScreen.SetActive(true);
                stumpsEnableImage.SetActive(true);
                GAHelper.LogEvent("Open Stumps", "Tapped");
                break;
            case "CoinScreen":
                coinScreen.SetActive(true);
                coinsEnableImage.SetActive(true);
                GAHelper.LogEvent("Open Coins", "Tapped");
                break;
            case "RematchScreen":
                rematchScreen.SetActive(true);
                rematchesEnableImage.SetActive(true);
                GAHelper.LogEvent("Open Rematches", "Tapped");
                break;
        }
    }

    /// <summary>
    /// loadScreen calls this first, so only the chosen screen and its highlight image stay active.
    /// </summary>
    public void hideAllScreens()
    {
        batScreen.SetActive(false);
        ballScreen.SetActive(false);
        stumpScreen.SetActive(false);
        coinScreen.SetActive(false);
        rematchScreen.SetActive(false);

        batsEnableImage.SetActive(false);
        ballsEnableImage.SetActive(false);
        stumpsEnableImage.SetActive(false);
        coinsEnableImage.SetActive(false);
        rematchesEnableImage.SetActive(false);
    }

    private void Update()
    {
        if (isBackLeft && Input.GetKeyDown(KeyCode.Escape))
        {
            isBackLeft = false;
            destroyShop();
            
        }

        if (Input.GetKeyUp(KeyCode.Escape))
        {
            Debug.Log("DEBUG UP");
            isBackLeft = true;
        }
    }

    public void destroyShop()
    {
        GameConstants.isShopScreenOn = false;
        // GameObject.Find matches by name, so the store's root object must be named exactly
        // "StoreObject"; if none is found, Find returns null and nothing is destroyed.
        Destroy(GameObject.Find("StoreObject"));
    }
}
