/*
 * Toggle button for the music, sound effect or vibration setting, picked by nameButton. Start
 * shows swEnabled through the on or off material. Each click that hits this object's own collider
 * plays the button sound, flips swEnabled, swaps the material and applies the setting to the
 * GameSound sources or to GamePlay.
 */
using UnityEngine;

public class Switch : MonoBehaviour {
	
	public bool swEnabled;
	
	public string nameButton;
	
	public Material mtlEnabledOn;
	public Material mtlEnabledOff;

	GameSound scrGameSound;
	
	bool sw;
	float time;
	
	void Start () {
		sw = false;
		time = 0.25f;
		
		scrGameSound = GameObject.Find ("Game Sound").GetComponent<GameSound> ();

		if (swEnabled) {
			renderer.material = mtlEnabledOn;
		} else {
			renderer.material = mtlEnabledOff;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			OnClick();
		}
	}
	
	void OnClick() {
		RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		// collider.Raycast tests only this object, so every Switch checks the same click and only
		// the one under the pointer reacts.
		if (collider.Raycast (ray, out hit, 1000)) {
			OnSound ();
			OnAction ();
		}
	}

	void OnSound() {
		scrGameSound.gameSound.clip = scrGameSound.soundButton;
		scrGameSound.gameSound.Play ();
	}

	void OnAction() {
		// A nameButton that matches none of the three cases only plays the click sound.
		if(nameButton == "Music") {
			if(swEnabled) {
				scrGameSound.gameMusic.mute = true;
				renderer.material = mtlEnabledOff;
				swEnabled = false;
			} else {
				scrGameSound.gameMusic.mute = false;
				renderer.material = mtlEnabledOn;
				swEnabled = true;
			}
		}
		
		// Mutes every sound effect source, so miss, freeze and +5 sounds follow the same setting.
		if(nameButton == "Sound") {
			if(swEnabled) {
				scrGameSound.gameSound.mute = true;
				scrGameSound.gameSoundMiss.mute = true;
				scrGameSound.gameSoundFreeze.mute = true;
				renderer.material = mtlEnabledOff;
				swEnabled = false;
			} else {
				scrGameSound.gameSound.mute = false;
				scrGameSound.gameSoundMiss.mute = false;
				scrGameSound.gameSoundFreeze.mute = false;
				renderer.material = mtlEnabledOn;
				swEnabled = true;
			}
		}

		if (nameButton == "Vibration") {
			if(swEnabled) {
				// GamePlay is looked up by name on every click; if no such object exists, Find
				// returns null and this call throws.
				GameObject.Find ("GamePlay").GetComponent<GamePlay>().swVibration = false;
				renderer.material = mtlEnabledOff;
				swEnabled = false;
			} else {
				GameObject.Find ("GamePlay").GetComponent<GamePlay>().swVibration = true;
				renderer.material = mtlEnabledOn;
				swEnabled = true;
			}
		}
	}
}
