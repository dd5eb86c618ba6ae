using UnityEngine;
using System.Collections;

/// <summary>
/// Sends the signed-in player's e-mail, id and name to the game's server once, at the first sign-in.
/// </summary>
public class SendEmailData : MonoBehaviour
{
	public void SendMyData ()
	{
		GameConstants.MyEmailID = OSHookBridge.getEmails () + string.Empty;
		StartCoroutine (PostData ());
	}

	IEnumerator PostData ()
	{
		WWWForm form = new WWWForm ();
		form.AddField ("contestMode", "email");
		form.AddField ("googleId", GameConstants.MyPlayerID);
		form.AddField ("googleName", GameConstants.myName);
		form.AddField ("email", GameConstants.MyEmailID);
		form.AddField ("osv", "android");

		WWW w = new WWW ("http://api.cricketgames.example/submit", form);
		yield return w;
		if (string.IsNullOrEmpty (w.error)) {
			Debug.Log ("E-mail sent: " + w.text);
		} else {
			Debug.Log ("ERROR sending e-mail: " + w.error);
		}
	}
}
