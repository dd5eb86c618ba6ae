using UnityEngine;

public class BallPhysics : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// One sideways impulse at start; after that the ball moves only under physics.
		transform.GetComponent<Rigidbody>().AddForce(new Vector3(6f,0.0f), ForceMode.Impulse);

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
