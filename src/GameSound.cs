/*
 * Holds the audio sources and clips that GamePlay and WelnoTec play, and keeps its object alive
 * across scene loads so they persist.
 */
using UnityEngine;

public class GameSound : MonoBehaviour {
	
	public AudioSource gameMusic;
	public AudioSource gameSound;
	public AudioSource gameSoundFreeze;
	public AudioSource gameSoundMiss;
	public AudioClip soundButton;
	public AudioClip soundBall;
	public AudioClip soundBomb;
	public AudioClip soundFreeze;
	public AudioClip soundPlusBalls;
	public AudioClip soundGameOver;
	public AudioClip soundTiapot;
	public AudioClip soundQuack;

	void Awake() {   
		DontDestroyOnLoad(this);
	}

	void Start () {
	
	}

	void Update () {
	
	}
}
