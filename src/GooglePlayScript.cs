/*
 * Connects the game to Google Play Games sign-in through Prime31's PlayGameServices calls and
 * GPGManager events. Sign-in starts on its own in Start unless a sign-in already succeeded, or on
 * demand when a "gplayaction" message carries "signin". The success callback records the signed-in
 * state and player ID in GameConstants and broadcasts a select-mode visibility change so screens
 * can update.
 */
using Prime31;
using UnityEngine;

public class GooglePlayScript : MonoBehaviour
{
	public SendEmailData sendMail;
	
	private void OnEnable()
	{
		Messenger.AddListener<string>("gplayaction", gplayAction);
		Messenger.MarkAsPermanent("gplayaction");

		GPGManager.authenticationSucceededEvent += authenticationSucceededEvent;
		GPGManager.authenticationFailedEvent += authenticationFailedEvent;
	}

	private void OnDisable()
	{
		Messenger.RemoveListener<string>("gplayaction", gplayAction);
		GPGManager.authenticationSucceededEvent -= authenticationSucceededEvent;
		GPGManager.authenticationFailedEvent -= authenticationFailedEvent;
	}

	void Start ()
	{
		DontDestroyOnLoad(this);
		// The static flag set by a successful sign-in earlier in the run stops a second
		// authenticate call.
		if (!GameConstants.isSignedIn)
		{
			PlayGameServices.authenticate();
		}
	}

	void gplayAction(string action)
	{
		if (action == "signin")
		{
			SignInHandler();
		}
	}

	public void SignInHandler()
	{
		Debug.Log("SIGN IN ");
		PlayGameServices.authenticate();
	}

	public void SignOutHandler()
	{
		// "signedout" is broadcast before the sign-out call, so listeners update without waiting
		// for any callback.
		Messenger.Broadcast(MessengerTerms.SELECT_MODE_VISIBILITY, "signedout");
		PlayGameServices.signOut();
	}

	void authenticationSucceededEvent(string param)
	{
		Debug.Log("authenticationSucceededEvent: " + param);
		GameConstants.isSignedIn = true;

		Messenger.Broadcast(MessengerTerms.SELECT_MODE_VISIBILITY, "signedin");
		
		if (!GameConstants.firstTimeSignIn)
		{
			GAHelper.LogEvent("New User", "First sign in");
			GameConstants.myName = PlayGameServices.getLocalPlayerInfo().name;
			GameConstants.MyPlayerID = param;
			GAHelper.LogEvent("Sign In Bonus");
			Debug.Log("Signed in First time." + GameConstants.myName);
			sendMail.SendMyData();
		}

		// The player ID is stored on every success, whichever branch ran above.
		GameConstants.MyPlayerID = param;
	}

	void authenticationFailedEvent(string error)
	{
		Debug.Log("authenticationFailedEvent: " + error);
	}
}
