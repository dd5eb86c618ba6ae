/*
 * Asks for the Android coarse-location and record-audio permissions through a custom popup. When
 * isShowingLocationPermission is set, Start shows the popup check once and clears the flag. The
 * popup appears while the saved key is absent, or once per run when the system reports that a
 * rationale should be shown. AskPermission hides it and, after a short wait, requests only the
 * permissions still missing.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using Prime31;

public class PermissionScript : MonoBehaviour {

	public static bool isShowingLocationPermission;

	public GameObject permissionPopup;

	/// <summary>
	/// Because this is static, it lasts the whole run and keeps the rationale branch from showing
	/// the popup a second time.
	/// </summary>
	public static bool HasAskedForPermission = false;

	/// <summary>
	/// Set in Start, so the instance that started last is the one stored.
	/// </summary>
	public static PermissionScript instance;

    string locationPermission = "android.permission.ACCESS_COARSE_LOCATION";
    string recordAudioPermission = "android.permission.RECORD_AUDIO";

	void Start () {

		instance = this;

		if (isShowingLocationPermission) {
			ShowPermissionPopup ();
			isShowingLocationPermission = false;
		}
	}

	public void ShowPermissionPopup () {

        if (!Prime31.EtceteraAndroid.checkSelfPermission (locationPermission) || !Prime31.EtceteraAndroid.checkSelfPermission (recordAudioPermission)) {
			// The saved key is written before the popup shows, so this first-time branch fires
			// only while the key is absent.
			if (!PlayerPrefs.HasKey ("LocationPermissionAsked")) {
				GAHelper.LogEvent("Permission - Popup seen on Start of the game");

				PlayerPrefs.SetInt ("LocationPermissionAsked", 1);
				HasAskedForPermission = true;
				permissionPopup.SetActive (true);
			}
		}

        if (!Prime31.EtceteraAndroid.checkSelfPermission (locationPermission) || !Prime31.EtceteraAndroid.checkSelfPermission (recordAudioPermission)) {
            // When the system says a rationale should be shown for either permission, the popup
            // appears once per run, unless the first branch already set HasAskedForPermission.
            if (Prime31.EtceteraAndroid.shouldShowRequestPermissionRationale (locationPermission) || Prime31.EtceteraAndroid.shouldShowRequestPermissionRationale (recordAudioPermission)) {
                if (!HasAskedForPermission) {
                    GAHelper.LogEvent ("Permission - Popup seen on Start of the game");
                    HasAskedForPermission = true;
                    permissionPopup.SetActive (true);
                }
            }
		}
	}

	public void AskPermission () {
		permissionPopup.SetActive (false);
		StartCoroutine (ShowPermissions ());
	}

	IEnumerator ShowPermissions () {

		// Waits 0.1 s after the popup is hidden before making the system request.
		yield return new WaitForSeconds (0.1f);
        // Requests both permissions when both are missing, otherwise only the missing one; nothing
        // is requested when both are granted. Every request uses the same request code.
        if (!Prime31.EtceteraAndroid.checkSelfPermission (locationPermission) && !Prime31.EtceteraAndroid.checkSelfPermission (recordAudioPermission)) {
            Prime31.EtceteraAndroid.requestPermissions (new string[]{"android.permission.ACCESS_COARSE_LOCATION", "android.permission.RECORD_AUDIO"}, 575757);
		} else if(!Prime31.EtceteraAndroid.checkSelfPermission (locationPermission)) {
            Prime31.EtceteraAndroid.requestPermissions (new string[]{"android.permission.ACCESS_COARSE_LOCATION"}, 575757);
        } else if(!Prime31.EtceteraAndroid.checkSelfPermission (recordAudioPermission)) {
            Prime31.EtceteraAndroid.requestPermissions (new string[]{"android.permission.RECORD_AUDIO"}, 575757);
        }
	}

	public void GAPermissionContinue(){
		GAHelper.LogEvent("Permission - Popup seen on Start of the game","Continue");
	}
	public void GAPermissionClose(){
		GAHelper.LogEvent("Permission - Popup seen on Start of the game","Close");
	}
}
