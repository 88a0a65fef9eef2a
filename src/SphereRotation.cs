using UnityEngine;

public class SphereRotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Spins 50 degrees per second around the up axis.
		transform.Rotate(Vector3.up, 50 * Time.deltaTime);
	}
}
