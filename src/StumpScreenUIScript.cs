using I2.Loc;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Stump screen user interface script.
/// </summary>
public class StumpScreenUIScript : MonoBehaviour , IStoreScreenUI
{

    /// <summary>
    /// The popup parent.
    /// </summary>
    public GameObject popupParent;
    /// <summary>
    /// The stumps equip button array. Array of all buttons in stump 'EQUIP' button array.
    /// </summary>
    public Button[] stumpsEquipBtn = new Button[4];
    /// <summary>
    /// The stumps get button array. Array of all buttons in stump 'GET' button array.
    /// </summary>
    public Button[] stumpsGetBtn = new Button[3];
    /// <summary>
    /// The stumps selected image. Array of all check marks aka SELECTED STUMPS IMAGE.
    /// </summary>
    public GameObject[] stumpsSelectedImage = new GameObject[4];
    /// <summary>
    /// The stumps unlock popups. Array of all popups for buying stumps.
    /// </summary>
    public GameObject[] stumpsUnlockPopups = new GameObject[3];
    /// <summary>
    /// The stumps dynamic prices array. Array of all Texts in the prices of stumps for our new game
    /// </summary>
    public Text[] stumpsDynamicPrices = new Text[3];
    /// <summary>
    /// The stumps parents array. Array of all Parent game object <see cref="GameObject"/>
    /// in the current view of the stump screen
    /// required for setting a reload mechanism in the refresh screen
    /// </summary>
    public GameObject[] stumpsParents	= new GameObject[4];

    // Use this for initialization
    void Start()
    {
        stumpsEquipBtn[0].onClick.AddListener(delegate ()
        {
            equipHandler(1);

        });
        stumpsEquipBtn[1].onClick.AddListener(delegate ()
        {
            equipHandler(2);

        });
        stumpsEquipBtn[2].onClick.AddListener(delegate ()
        {
            equipHandler(3);
        });
        stumpsEquipBtn[3].onClick.AddListener(delegate ()
        {
            equipHandler(4);
        });
    }

    /// <summary>
    /// Registers our 'refreshButtons' function and shows the stump prices
    /// </summary>
    void OnEnable()
    {
        Messenger.AddListener<string>(MessengerTerms.REFRESH_STORE, refreshButtons);
        Messenger.MarkAsPermanent(MessengerTerms.REFRESH_STORE);
        stumpsDynamicPrices[0].text = DynamicStoreConstants.stumps2Coins.ToString();
        stumpsDynamicPrices[1].text = DynamicStoreConstants.stumps3Coins.ToString();
        stumpsDynamicPrices[2].text = DynamicStoreConstants.stumps4Coins.ToString();
    }

    /// <summary>
    /// Function to remove our 'refreshButtons' function cause it's on Enable
    /// </summary>
    void OnDisable()
    {
        Messenger.RemoveListener<string>(MessengerTerms.REFRESH_STORE, refreshButtons);
    }

    /// <summary>
    /// This method is called when we need to get a stump
    /// disables all popups and then showed other game objects
    /// </summary>
    /// <param name="stump">Number.</param>
    public void getItemHandler(int stump)
    {
        hideAllPopups();
        popupParent.SetActive(true);
        // stump is the stump's key number (2 to 4), and the popup array starts at stump 2, hence stump
        // - 2; passing 1 indexes -1 and throws.
        stumpsUnlockPopups[stump - 2].SetActive(true);


    }
    /// <summary>
    /// This method unequips the old stumps, equips the chosen ones
    /// in our PlayerPrefs and refreshes the buttons.
    /// </summary>
    public void equipHandler(int stump)
    {
        unEquipItem();
        // Unequipping first keeps at most one stump at status 2.
        PlayerPrefs.SetInt("Stumps" + stump + "Status", 2);

        refreshButtons();
    }

    /// <summary>
    /// This method resets the old equipped item to Owned.
    /// 0 - UnOwned.
    /// 1 - Owned.
    /// 2 - Equipped.
    /// </summary>
    /// 
    public void unEquipItem()
    {
        // The loop goes to 6 although only four stump keys are defined; missing keys read as 0 and
        // are skipped.
        for (int i = 1; i <= 6; i++)
        {
            if (PlayerPrefs.GetInt("Stumps" + i + "Status") == 2)
            {
                PlayerPrefs.SetInt("Stumps" + i + "Status", 1);
            }
        }
    }

    /// <summary>
    /// This method hides all popups after setting popup parent to false
    /// We then iterate our array to turn off all popup in the array.
    /// </summary>
    public void hideAllPopups()
    {
        popupParent.SetActive(false);
        foreach (GameObject popup in stumpsUnlockPopups)
        {
            popup.SetActive(false);
        }
    }

    /// <summary>
    /// This method resets all our stump screen items by disabling and re-enabling their parents
    /// </summary>
    public  void refreshButtons(string s = "")
    {
        Debug.Log("STUMPS REFRESH");
        foreach (GameObject parent in stumpsParents) {
            parent.SetActive(false);
        }
        foreach (GameObject parent in stumpsParents)
        {
            parent.SetActive(true);
        }
    }
}
