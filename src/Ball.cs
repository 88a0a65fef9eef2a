using UnityEngine;

/// <summary>
/// Each spawned item's own timer: while swEnabled it counts timeShow down, then the item goes. A
/// pumpkin (tag "Ball") that goes untapped is a miss for GamePlay.
/// </summary>
public class Ball : MonoBehaviour {

	public bool swEnabled;
	public float timeShow;

	void Start () {
		swEnabled = true;
	}

	void Update () {
		if (swEnabled) {
			timeShow -= Time.deltaTime;
			if (timeShow <= 0.0f) {
				if (gameObject.tag == "Ball") {
					GameObject.Find ("GamePlay").GetComponent<GamePlay>().OnMissedBall(transform.position);
				}
				Destroy(gameObject);
			}
		}
	}
}
