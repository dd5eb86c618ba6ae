using UnityEngine;

public class Rotate : MonoBehaviour {
	Vector3 angle;
	
	// Use this for initialization
	void Start () {
		// Keeps its own angle rather than reading eulerAngles each frame, which can return a
		// different but equivalent triple.
		angle = transform.eulerAngles;
	}
	
	// Update is called once per frame
	void Update () {
		// Spins at 100 degrees a second; a 0.02 s frame adds 2 degrees.
		angle.y += Time.deltaTime * 100f;
		transform.eulerAngles = angle;
	}
}
