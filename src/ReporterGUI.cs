/*
 * Forwards each Unity OnGUI pass to the sibling Reporter's OnGUIDraw.
 */
using UnityEngine;

public class ReporterGUI : MonoBehaviour {
	Reporter reporter;
	// Use this for initialization
	void Awake () {
		reporter = gameObject.GetComponent<Reporter> ();
	}
	
	void OnGUI () {
		reporter.OnGUIDraw ();
	}
}
