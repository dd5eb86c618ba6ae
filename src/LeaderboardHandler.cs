/*
 * Requests the current leaders for this player's ID once on Start and parses the response text
 * into a static JSON node that other code can read.
 */
using UnityEngine;
using System.Collections;

using SimpleJSON;

	public class LeaderboardHandler : MonoBehaviour{
		public static JSONNode leaderBoard;

		void Start() {
			StartCoroutine (GetLBData());
		}

		IEnumerator GetLBData()
		{
			WWW w = new WWW("http://s01.promo-server.example/contesting/current_leaders/gully_cricket/" + GameConstants.MyPlayerID);

			yield return w;
			if (Debug.isDebugBuild)
				Debug.Log("LB Data: " + w.text);

			leaderBoard = JSONNode.Parse(w.text);
		}
}
