/*
 * Starts at scale 0.1 with a random rotation, then grows while spinning until scale passes 2.8,
 * about 2.7 seconds.
 */
using UnityEngine;

public class StartBall : MonoBehaviour {

	void Start () {
		transform.localScale = new Vector3(0.1f,0.1f,0.1f);
		transform.rotation = UnityEngine.Random.rotation;
	}
	
	void Update () {

		if (transform.localScale.x <= 2.8f) {
			transform.localScale += Vector3.one * Time.deltaTime;
			transform.Rotate(Vector3.right, 50 * Time.deltaTime, Space.World);
		} 
	}
}
