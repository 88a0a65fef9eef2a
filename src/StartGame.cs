/*
 * Title screen that shows the stored high score and starts a level on a click. A hit on ButtonPlay
 * or ButtonPumpkin plays the ball sound, destroys that button, stores the choice in typeGame and
 * arms timePing. Update then counts it down and loads the Game or Halloween scene once it drops
 * below zero.
 */
using UnityEngine;

public class StartGame : MonoBehaviour {

	public TextMesh tf_HighScore;

	public GameObject objParticleBall;

	GameSound scrGameSound;

	bool swTimePing;
	float timePing;

	string typeGame;

	void Awake () {
		scrGameSound = GameObject.Find ("Game Sound").GetComponent<GameSound> ();
	}

	// Use this for initialization
	void Start () {
		typeGame = "Default";

		timePing = 1.1f;

		// GetInt gives 0 when no Highscore is stored; the "#,0" format groups thousands, so 12345
		// shows as 12,345.
		tf_HighScore.text = "HIGH SCORE " + PlayerPrefs.GetInt ("Highscore").ToString ("#,0");
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			OnClick();
		}

		if (swTimePing) {
			timePing -= Time.deltaTime;
			if (timePing < 0.0f) {
				if (typeGame == "Default") {
					Application.LoadLevel ("Game");
				}
				if (typeGame == "Halloween") {
					Application.LoadLevel ("Halloween");
				}
			}
		}
	}

	void OnClick() {
		RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		// Only the nearest collider within 1000 units is checked against the two button names.
		if (Physics.Raycast (ray, out hit, 1000)) {
			if(hit.collider.name == "ButtonPlay") {
				typeGame = "Default";

				scrGameSound.gameSound.clip = scrGameSound.soundBall;
				scrGameSound.gameSound.Play ();

				Destroy(hit.collider.gameObject);

				Destroy(Instantiate(objParticleBall,Vector3.zero,Quaternion.identity),1.0f);

				swTimePing = true;
			}

			if(hit.collider.name == "ButtonPumpkin") {
				typeGame = "Halloween";

				scrGameSound.gameSound.clip = scrGameSound.soundBall;
				scrGameSound.gameSound.Play ();

				Destroy(hit.collider.gameObject);

				swTimePing = true;
			}
		}
	}
}
