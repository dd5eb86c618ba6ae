using UnityEngine;

/// <summary>
/// THIS IS THE CLASS FOR SHOWING OR HIDING BUTTONS IN THE STORE ON ENABLE
/// </summary>
public class StoreScreenVisibilityScript : MonoBehaviour
{
    /// <summary>
    /// The store object string.
    /// <see cref="string"/> type
    /// the name of the store object we are dealing with.
    /// </summary>
    public string storeObjString;
    /// <summary>
    /// The equip button. our 'EQUIP' button GameObject that we will show/hide.
    /// <see cref="GameObject"/> type
    /// </summary>
    public GameObject equipButton;
    /// <summary>
    /// The check mark. our 'Check mark' button GameObject that we will show/hide.
    /// </summary>
    public GameObject checkMark;
    /// <summary>
    /// The get button. our 'GET' button GameObject that we will show/hide.
    /// </summary>
    public GameObject getButton;

    /// <summary>
    /// An OnEnable() function to call showHideButtons() function.
    /// </summary>
    void OnEnable()
    {
        Debug.Log("SHOW AND HIDE" + storeObjString + " " + PlayerPrefs.GetInt(storeObjString));
        showHideButtons();
    }

    private void OnDisable()
    {
        Debug.Log("ON DISABLE CALLED");
    }

    /// <summary>
    /// Shows the hide buttons.
    /// 
    /// INSIDE THIS FUNCTION WE CHECK FOR WHICH BUTTON IS VISIBLE / HIDDEN BASED ON THE 'Status CONDITION'
    /// 
    ///if it is 1 - EQUIP BUTTON
    ///if it is 2 - CHECK MARK BUTTON
    ///if it is 0 - GET BUTTON
    /// </summary>
    void showHideButtons()
    {
        // The status key is the full PlayerPrefs name in storeObjString, such as "Bat3Status". 1
        // shows EQUIP, 2 shows the check mark, and 0 shows GET. Any other value leaves the buttons
        // as they were.
        if (PlayerPrefs.GetInt(storeObjString) == 1)
        {
            getButton.SetActive(false);
            equipButton.SetActive(true);
            checkMark.SetActive(false);
        }
        else if (PlayerPrefs.GetInt(storeObjString) == 2)
        {
            getButton.SetActive(false);
            equipButton.SetActive(false);
            checkMark.SetActive(true);
        }
        else if (PlayerPrefs.GetInt(storeObjString) == 0 && getButton != null)
        {
            Debug.Log("INSIDE GET" + storeObjString);
            getButton.SetActive(true);
            equipButton.SetActive(false);
            checkMark.SetActive(false);
        }
    }
}
