/*
 * Counts timeShow down each frame; once it falls below zero, it starts the shared music and loads
 * the Start scene.
 */
using UnityEngine;

public class WelnoTec : MonoBehaviour {

	public float timeShow;
	public GameSound scrGameSound;

	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
		timeShow -= Time.deltaTime;
		if (timeShow < 0.0f) {
			scrGameSound.gameMusic.playOnAwake = true;
			scrGameSound.gameMusic.Play();
			Application.LoadLevel("Start");
		}
	}
}
