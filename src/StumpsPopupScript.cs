using I2.Loc;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A popup script to handle our 'BUY' screen for stumps
/// The script communicates with <see cref="StoreUnlockerScript"/>
/// </summary>
public class StumpsPopupScript : MonoBehaviour, IStorePopupScript
{
    /// <summary>
    /// The current stumps. Used to determine which stumps this popup is for
    /// </summary>
    public int currentStumps;
    /// <summary>
    /// The buy button. Button to execute our buy statements any click by the user ! 
    /// </summary>
    public Button buyBtn;

    /// <summary>
    /// The name of the stump. A string containing the name to be dislayed in the Popup Tile / GA LOGGING
    /// </summary>
    string stumpsName;

    //GA 
	private string ga_fours_conditions_text;
    private string ga_sixes_conditions_text;
    private string ga_coins_conditions_text;
    public void Start()
    {
        buyBtn.onClick.AddListener(delegate
        {
            buyButtonHandler();
        });
    }
	void OnEnable(){
		enableDisableButton();
	}

	/// <summary>
	/// Only sets the display and analytics name; values outside 1 to 3 keep the previous name.
	/// </summary>
	public void enableDisableButton(){
        if (currentStumps == 1)
        {
            stumpsName = "Tyre";
        }
        else if (currentStumps == 2)
        {
            stumpsName = "Brick";
        }
        else if (currentStumps == 3)
        {
            stumpsName = "Carton";
        }
    }
    public void buyButtonHandler(){
        // The purchase itself runs in StoreUnlockerScript, which must be enabled to receive this
        // message.
        Messenger.Broadcast(MessengerTerms.BUY_STUMPS, currentStumps);
    }
    public void checkUnlockCondition(int foursrequired , int sixesrequired , int coinsrequired){
	   
    }
}
