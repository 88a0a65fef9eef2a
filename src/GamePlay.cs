/*
 * Runs a tap-the-pumpkin round: each frame it raycasts new touches, or a lone mouse click, and
 * dispatches on the hit object's name to handlers that add score, add lives, freeze pumpkins or
 * blow them all up. Timers in Update drive spawning through the Generator, storms, bomb and freeze
 * drops, plus-life drops, stage length and the progress bar, and they all stop while swPause is
 * set. Stages 5, 10 and 15 are 15-second bonus rounds that spawn teapots or a duck, while every
 * other stage resets timeGame and runs longer than the last. Each OnMissedBall call costs a life,
 * and at zero the game pauses, clears pumpkins and two seconds later shows the high score kept in
 * PlayerPrefs.
 */
using UnityEngine;
using System;

public class GamePlay : MonoBehaviour {

	public TextMesh showText;
	public TextMesh showStageText;

	public TextMesh tfPlayerScore;
	public TextMesh tfBallsPlayer;
	public TextMesh tfNamberStage;

	public TextMesh tfGOHighScore;
	public TextMesh tfGOPlayerScore;

	public GameObject objParticleBall;
	public GameObject objParticleBomb;
	public GameObject objParticlePlusBalls;
	public GameObject objParticleFreeze;
	public GameObject objParticleDuck;

	public GameObject objStageLine;

	public GameObject objGUIGame;
	public GameObject objGUIPause;
	public GameObject objGUIGameOver;

	public Material mtlBall;
	public Material mtlFreeze;

	/// <summary>
	/// While set, the normal stage timers stop, and only the bonus spawner and its 15-second
	/// countdown run.
	/// </summary>
	private bool swBonusStage;
	private bool swPause;
	private bool swResumeGame;

	private bool swStorm;
	private bool swFreeze;

	/// <summary>
	/// swPingTimeGO counts the delay before the game-over GUI, and swPingTimeSS is a 5-second lull
	/// after each stage change that halts normal play.
	/// </summary>
	private bool swPingTimeGO;
	private bool swPingTimeSS;

	/// <summary>
	/// Displayed score, which trails scorePlayer and catches up a step per frame.
	/// </summary>
	private int tempScorePlayer;
	public	int scorePlayer;
	/// <summary>
	/// Lives left: starts at 10, drops on each miss and rises by 5 per plus pickup.
	/// </summary>
	private int ballsPlayer;
	private int namberStage;

	private float timeStage;
	private float timeBonusStage;
	/// <summary>
	/// Bar growth per second, set to 4.95 divided by the stage length so the bar reaches 4.95 as
	/// the stage ends; for stage 1 that is 4.95/30 = 0.165 per second.
	/// </summary>
	private float scaleX;

	private float timeGame;

	private float timeBomb;
	/// <summary>
	/// Countdown to the next pumpkin spawn, shared by normal and bonus spawning, and rerolled
	/// between 0.1 and timeCreation.
	/// </summary>
	private float deltaTimeCreation;
	private float timeCreation;

	/// <summary>
	/// Delay before the next storm check, and how long a running storm lasts.
	/// </summary>
	private float timeCreateStorm;
	private float timeStorm;

	private float timeCreationFreeze;
	private float timeFreeze;

	private float timePlusBalls;

	private float pingTimeGO;
	private float pingTimeSS;

	private GameSound scrGameSound;
	public  Generator scrGenerator;

	private int numTouches;
	public bool swVibration;

	void Awake () {
		scrGenerator.GetComponent<Generator>();
		// Looked up by object name on every scene load, since GameSound survives loads.
		scrGameSound = GameObject.Find("Game Sound").GetComponent<GameSound>();
	}

	void Start () {
		swVibration = false;

		swPause = false;

		swStorm = false;

		timeGame = 0.0f;
		timeStage = 30.0f;
		timeBonusStage = 15.0f;
		scaleX = 4.95f/timeStage;

		objStageLine.transform.localScale = new Vector3(0.0f,0.16f,1.0f);

		timeCreation = 2.0f;
		timeCreateStorm = 25.0f;

		timeStorm = 2.5f;

		// Integer Range excludes the upper bound, so the first bomb or freeze drop comes after 10
		// to 24 seconds and the first plus drop after 20 to 59.
		timeBomb = UnityEngine.Random.Range(10, 25);
		timePlusBalls = UnityEngine.Random.Range(20, 60);

		timeFreeze = 3.0f;

		// Two seconds between the GAME OVER text and the game-over GUI.
		pingTimeGO = 2.0f;
		pingTimeSS = 5.0f;

		namberStage = 1;
		ballsPlayer = 10;
	}

	void Update () {

		// At most two touches are handled per frame, and only those that began this frame, so a
		// held finger does not hit again.
		numTouches = Mathf.Min (2, Input.touchCount);
		for (int i = 0; i < numTouches; i++) {
			
			if (!swPause && Input.touches[i].phase == TouchPhase.Began) {
				RaycastHit hitT;
				
				Ray ray = Camera.main.ScreenPointToRay (Input.touches[i].position);
				if (Physics.Raycast (ray, out hitT, 1000.0f)) {
					// Dispatch goes by collider name, which matches because Generator gives each
					// clone its prefab's name.
					if (hitT.collider.name == "Pumpkin") {
						scrGameSound.gameSound.clip = scrGameSound.soundBall;
						scrGameSound.gameSound.Play();			
						OnHitToBall(hitT.collider.gameObject);
					}

					if (hitT.collider.name == "PumpkinInFreeze") {
						scrGameSound.gameSound.clip = scrGameSound.soundBall;				
						scrGameSound.gameSound.Play();			
						OnHitToBallInFreeze(hitT.collider.gameObject);
					}

					if (hitT.collider.name == "PumpkinBomb") {
						scrGameSound.gameSound.clip = scrGameSound.soundBomb;				
						scrGameSound.gameSound.Play();	
						OnHitToBomb(hitT.collider.gameObject); 
					}

					if (hitT.collider.name == "PumpkinPlus") {
						scrGameSound.gameSoundFreeze.clip = scrGameSound.soundPlusBalls;
						scrGameSound.gameSoundFreeze.Play();	
						OnHitToPlusBalls(hitT.collider.gameObject); 
					}

					if (hitT.collider.name == "PumpkinFreeze") {
						scrGameSound.gameSoundFreeze.clip = scrGameSound.soundFreeze;
						scrGameSound.gameSoundFreeze.Play();	
						OnHitToFreeze(hitT.collider.gameObject); 
					}

					if (hitT.collider.name == "Teapot") {
						scrGameSound.gameSound.clip = scrGameSound.soundTiapot;
						scrGameSound.gameSound.Play();	
						OnHitToTiapot(hitT.collider.gameObject); 
					}

					if (hitT.collider.name == "Duck") {
						scrGameSound.gameSound.clip = scrGameSound.soundQuack;
						scrGameSound.gameSound.Play();	
						OnHitToDuck(hitT.collider.gameObject); 
					}

				}
			}
		}

		// A phone turns each touch into a mouse press as well, so the mouse counts only alone.
		if (!swPause && Input.touchCount == 0 && Input.GetMouseButtonDown (0)) {
			OnClick();
		}

		if (!swPause) {
			if (!swBonusStage && !swPingTimeSS) {

				// Storms start only from stage 2; at stage 1 the else branch runs every frame, so
				// the 2.5-second timer cycles and keeps rerolling the storm delay without starting
				// a storm.
				if (!swStorm && namberStage > 1) {  
					timeCreateStorm -= Time.deltaTime;
					if (timeCreateStorm <= 0.0f) {
						OnCreateStorm();					
					}
				} else {
					timeStorm -= Time.deltaTime;
					if (timeStorm <= 0.0f) {
						swStorm = false;
						timeStorm = 2.5f;

						// Next storm check comes 25 to 49 seconds later.
						timeCreateStorm = UnityEngine.Random.Range(25, 50);
					}
				}

				// Stage clock and bar advance together, and both freeze during bonus rounds and
				// the post-stage lull.
				timeGame += Time.deltaTime;
				objStageLine.transform.localScale += new Vector3(scaleX,0.0f,0.0f) * Time.deltaTime;

				if (timeGame >= timeStage) {
					OnNextStage();
				}

				// Life count turns red below 4.
				if (ballsPlayer < 4) {
					tfBallsPlayer.color = new Color32(250, 0, 0, 255);
				} else {
					tfBallsPlayer.color = Color.white;
				}
				tfBallsPlayer.text = ballsPlayer.ToString();

				// Skipped during a storm so the storm's short spawn cap holds until it ends.
				if (!swStorm) {
					OnTimeCreation();
				}

				deltaTimeCreation -= Time.deltaTime;
				// A freeze blocks spawning but the countdown keeps falling, so the first frame
				// after a thaw spawns a pumpkin at once.
				if (deltaTimeCreation <= 0.0f && !swFreeze) {
					scrGenerator.OnGeneratioBall();
					deltaTimeCreation = UnityEngine.Random.Range(0.1f,timeCreation);
				}

				timeBomb -= Time.deltaTime;
				if (timeBomb < 0.0f) {

					// Over 90 seconds only happens in stages longer than 90 seconds, which is
					// stage 7 (105 s) onward.
					if (timeGame > 90) {
						timeBomb = UnityEngine.Random.Range(10, 20);
					} else {
						timeBomb = UnityEngine.Random.Range(10, 30);
					}

					// Values 0 to 5 (60%) spawn a bomb; values 6 to 9 spawn a freeze only if more
					// than 3 Ball-tagged objects exist, otherwise nothing drops this round.
					int	rndBombOrFreeze = UnityEngine.Random.Range(0, 10);

					if (rndBombOrFreeze < 6) {
						scrGenerator.OnGeneratioBomb();
					} else {

						GameObject[] createdObject = GameObject.FindGameObjectsWithTag("Ball");
						if (createdObject.Length > 3) {
							scrGenerator.OnGeneratioFreeze();
						}

					}
				}

				timePlusBalls -= Time.deltaTime;
				if (timePlusBalls < 0.0f) {
					// Plus drops repeat every 40 to 59 seconds, or every 20 to 39 once the stage
					// clock passes 120, which only stage 9 (135 s) onward reaches.
					timePlusBalls = UnityEngine.Random.Range(40, 60);
					if (timeGame > 120) {
						timePlusBalls = UnityEngine.Random.Range(20, 40);
					}
					scrGenerator.OnGeneratioBalls();
				}
			}

			if (tempScorePlayer < scorePlayer) {
				// The shown score climbs by a tenth of a pumpkin's worth per frame, up to the score;
				// at stage 3 that is 3*50/10 = 15 per frame toward 150 per hit.
				tempScorePlayer = Mathf.Min(tempScorePlayer + namberStage*50/10, scorePlayer);
				tfPlayerScore.text = "SCORE " + tempScorePlayer.ToString("#,0");
			}

			// A second freeze pickup during a freeze does not reset timeFreeze, so the thaw still
			// comes 3 seconds after the first one.
			if (swFreeze) {
				timeFreeze -= Time.deltaTime;
				if (timeFreeze <= 0.0f) {
					swFreeze = false;
					timeFreeze = 3.0f;
					OnDefrostBalls();
				}

			}

			// Bonus spawning and countdown run even during the post-stage lull; since bonus rounds
			// only happen at stages 5, 10 and 15, one of the checks below always matches.
			if (swBonusStage) {
				deltaTimeCreation -= Time.deltaTime;
				if (deltaTimeCreation <= 0.0f) {

					if (namberStage == 5) {
						scrGenerator.OnGenerationTiapot();
					}
					if (namberStage == 10) {
						scrGenerator.OnGenerationDuck();
					}
					if (namberStage == 15) {
						scrGenerator.OnGenerationTiapot();
					}

					deltaTimeCreation = UnityEngine.Random.Range(0.25f,0.75f);
				}


				timeBonusStage -= Time.deltaTime;
				objStageLine.transform.localScale += new Vector3(scaleX,0.0f,0.0f) * Time.deltaTime;

				if (timeBonusStage <= 0.0f) {
					swBonusStage = false;
					timeBonusStage = 15.0f;
					OnNextStage();
				}

			}

			// Lull ends after 5 seconds and rearms for the next stage change.
			if (swPingTimeSS) {
				pingTimeSS -= Time.deltaTime;
				if (pingTimeSS <= 0.0f) {
					pingTimeSS = 5.0f;
					swPingTimeSS = false;
				}
			}

		}

		// Checked outside the swPause guard because OnShowGameOver sets swPause and this delay
		// must still run.
		if (swPingTimeGO) {
			pingTimeGO -= Time.deltaTime;
			if (pingTimeGO <= 0.0f) {
				OnGameOver();
				swPingTimeGO = false;
			}
		}

	}
		
	/// <summary>
	/// Mouse version of the touch dispatch, with the same name checks and sounds.
	/// </summary>
	void OnClick () {

		RaycastHit hit;

		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (Physics.Raycast(ray, out hit, 1000.0f)) {

			if (hit.collider.name == "Pumpkin") {
				scrGameSound.gameSound.clip = scrGameSound.soundBall;
				scrGameSound.gameSound.Play();			
				OnHitToBall(hit.collider.gameObject);
			}

			if (hit.collider.name == "PumpkinInFreeze") {
				scrGameSound.gameSound.clip = scrGameSound.soundBall;				
				scrGameSound.gameSound.Play();			
				OnHitToBallInFreeze(hit.collider.gameObject);
			}

			if (hit.collider.name == "PumpkinBomb") {
				scrGameSound.gameSound.clip = scrGameSound.soundBomb;				
				scrGameSound.gameSound.Play();	
				OnHitToBomb(hit.collider.gameObject); 
			}

			if (hit.collider.name == "PumpkinPlus") {
				scrGameSound.gameSoundFreeze.clip = scrGameSound.soundPlusBalls;
				scrGameSound.gameSoundFreeze.Play();	
				OnHitToPlusBalls(hit.collider.gameObject); 
			}

			if (hit.collider.name == "PumpkinFreeze") {
				scrGameSound.gameSoundFreeze.clip = scrGameSound.soundFreeze;
				scrGameSound.gameSoundFreeze.Play();	
				OnHitToFreeze(hit.collider.gameObject); 
			}

			if (hit.collider.name == "Teapot") {
				scrGameSound.gameSound.clip = scrGameSound.soundTiapot;
				scrGameSound.gameSound.Play();	
				OnHitToTiapot(hit.collider.gameObject); 
			}

			if (hit.collider.name == "Duck") {
				scrGameSound.gameSound.clip = scrGameSound.soundQuack;
				scrGameSound.gameSound.Play();	
				OnHitToDuck(hit.collider.gameObject); 
			}
		}
	}

	/// <summary>
	/// Duck pays 500 per stage, so 5000 at stage 10, the only stage that spawns ducks.
	/// </summary>
	void OnHitToDuck (GameObject bonusBall) {
		
		Vector3 pos = bonusBall.transform.position;

		int bonusScore = namberStage*500;
		scorePlayer += bonusScore;

		OnShowText(pos,"+" + bonusScore.ToString(),36,Color.white);
		OnShowParticle(objParticleDuck,pos);
		Destroy(bonusBall);
	}

	/// <summary>
	/// Teapot pays 100 per stage, so 500 at stage 5, but stage 15 pays 15 × 1000 = 15000.
	/// </summary>
	void OnHitToTiapot (GameObject bonusBall) {

		Vector3 pos = bonusBall.transform.position;
		int bonusScore = namberStage*100;

		if ( namberStage == 15 ) {
			bonusScore = namberStage*1000;
		}

		scorePlayer += bonusScore;

		OnShowText(pos,"+" + bonusScore.ToString(),36,Color.white);
		OnShowParticle(objParticleDuck,pos);
		Destroy(bonusBall);
	}

	/// <summary>
	/// swFreeze is set first so Update starts the 3-second thaw timer; the new pumpkin spawns pause
	/// until then.
	/// </summary>
	void OnHitToFreeze (GameObject freezeBall) {
		
		swFreeze  = true;
		OnFreezeBalls();

		Vector3 pos = freezeBall.transform.position;

		OnShowText(pos,"FREEZE \n BALLS",36,new Color32(50,200,200,255));
		OnShowParticle(objParticleFreeze,pos);
		Destroy(freezeBall);
	}

	/// <summary>
	/// Recolours every Ball-tagged object and clears its Ball.swEnabled flag.
	/// </summary>
	void OnFreezeBalls () {
		GameObject[] createdObject = GameObject.FindGameObjectsWithTag("Ball");
		for (int i = 0; i < createdObject.Length; i++) {
			// The name suffix, added once, makes later taps go to OnHitToBallInFreeze; defrosting
			// leaves the name as it is.
			if (!createdObject[i].name.EndsWith("InFreeze")) {
				createdObject[i].name = createdObject[i].name + "InFreeze";
			}
			createdObject[i].renderer.material = mtlFreeze;
			createdObject[i].GetComponent<Ball>().swEnabled = false;
		}
	}

	/// <summary>
	/// Restores the material and Ball.swEnabled on every Ball-tagged object, including pumpkins
	/// that were never frozen.
	/// </summary>
	void OnDefrostBalls () {
		GameObject[] createdObject = GameObject.FindGameObjectsWithTag("Ball");
		for (int i = 0; i < createdObject.Length; i++) {
			createdObject[i].renderer.material = mtlBall;
			createdObject[i].GetComponent<Ball>().swEnabled = true;
		}
	}

	void OnHitToPlusBalls (GameObject plusBalls) {

		Vector3 pos = plusBalls.transform.position;

		ballsPlayer += 5;
		OnShowText(pos,"+5 PUMPKINS",36,new Color32(135, 200, 50,255));
		OnShowParticle(objParticlePlusBalls,pos);
		Destroy(plusBalls);
	}

	/// <summary>
	/// Public entry for each miss: plays the miss sound, takes a life and shows MISS at pos, even
	/// on the final miss.
	/// </summary>
	public void OnMissedBall (Vector3 pos) {

		scrGameSound.gameSoundMiss.Play();

		ballsPlayer--;
		// Game over triggers once, when lives fall to zero; further misses in the same frame
		// push the count below zero.
		if (ballsPlayer == 0) {
			swPause = true;

			// Update stops refreshing the life count once paused, so the zero is written here.
			tfBallsPlayer.text = ballsPlayer.ToString();
			scrGameSound.gameSound.clip = scrGameSound.soundGameOver;
			scrGameSound.gameSound.Play();			
			OnDestroyBalls();
			OnShowGameOver();
		} 

		OnShowText(pos,"MISS",36,new Color32(200, 50, 50,255));
	}

	/// <summary>
	/// Pays 50 per stage, so 150 at stage 3.
	/// </summary>
	void OnHitToBall (GameObject ball) {
		
		Vector3 pos = ball.transform.position;

		int score = namberStage*50;
		scorePlayer += score;

		OnShowText(pos,"+" + score.ToString(),36,Color.white);
		OnShowParticle(objParticleBall,pos);
		Destroy(ball);
	}

	/// <summary>
	/// Same pay as a normal pumpkin, but with the freeze particle.
	/// </summary>
	void OnHitToBallInFreeze (GameObject ball) {
		
		Vector3 pos = ball.transform.position;

		int score = namberStage*50;
		scorePlayer += score;
		OnShowText(pos,"+" + score.ToString(),36,Color.white);
		OnShowParticle(objParticleFreeze,pos);
		Destroy(ball);
	}

	/// <summary>
	/// Pays 100 per stage for the bomb itself, then clears every Ball-tagged object without scoring
	/// them.
	/// </summary>
	void OnHitToBomb (GameObject bomb) {
		
		Vector3 pos = bomb.transform.position;

		int score = namberStage*100;
		scorePlayer += score;

		OnShowText(pos,"+" + score.ToString(),36,Color.white);
		OnShowParticle(objParticleBomb,pos);
		Destroy(bomb);

		OnExplosionBomb();
	}

	void OnExplosionBomb () {
		GameObject[] createdObject = GameObject.FindGameObjectsWithTag("Ball");
		for (int i = 0; i < createdObject.Length; i++) {
			// Each cleared pumpkin gets its own particle, removed after one second.
			Destroy(Instantiate(objParticleBall, createdObject[i].transform.position, Quaternion.identity),1.0f);
			Destroy(createdObject[i]);
		}
	}

	void OnNextStage () {	
		namberStage++;

		swPingTimeSS = true;

		// Bonus rounds keep timeStage and timeGame and set the bar to fill over 15 seconds.
		if ( namberStage == 5 || namberStage == 10 || namberStage == 15 ) { 

			scaleX = 4.95f/timeBonusStage;
			objStageLine.transform.localScale = new Vector3(0.0f,0.16f,1.0f);
			OnShowStage("BONUSE STAGE");

			swBonusStage = true;
			tfNamberStage.text = "BONUSE STAGE " + namberStage.ToString();
				
		} else {

			tfNamberStage.text = "STAGE " + namberStage.ToString();
			timeGame = 0.0f;
			if (namberStage > 10) {
				// Past stage 10 each stage grows by 25 seconds instead of 15: stage 9 lasts 135,
				// so stage 11 lasts 160.
				timeStage += 10.00f;
			}
			timeStage += 15.0f;
			scaleX = 4.95f/timeStage;
			objStageLine.transform.localScale = new Vector3(0.0f,0.16f,1.0f);
			OnShowStage("STAGE " + namberStage.ToString());

		}
	}

	void OnCreateStorm () {
		
		// Range 0 to 14, where 9 to 14 is 6 of 15 values, gives a 40% super-storm chance from
		// stage 10; either way the spawn cap holds for 2.5 seconds.
		int	rndStorm = UnityEngine.Random.Range(0, 15);

		if (namberStage > 9 && rndStorm > 8) {
			timeCreation = 0.15f;
			swStorm = true;
			OnShowText(new Vector3(0.0f,2.65f,0.0f),"SUPER STORM",48,new Color32(200,50,50,255));
		} else {
			timeCreation = 0.25f;
			swStorm = true;				
			OnShowText(new Vector3(0.0f,2.65f,0.0f),"STORM",48,new Color32(200,50,50,255));
		}
	}

	/// <summary>
	/// Sets the spawn-interval cap from stage band and stage clock; tests run in rising order so
	/// the last true one wins, e.g. stage 3 at 70 seconds gives 0.5. At exactly 30.0 neither of the
	/// first two tests matches and the previous value stays.
	/// </summary>
	void OnTimeCreation () {

		if (namberStage <= 5) {

			if (timeGame < 30.0f) {
				timeCreation = 1.50f;
			}
			if (timeGame > 30.0f) {
				timeCreation = 1.00f;
			}

			if (timeGame > 60.0f) {
				timeCreation = 0.50f;
			}

			if (timeGame > 90.0f) {
				timeCreation = 0.40f;
			}

			if (timeGame > 120.0f) {
				timeCreation = 0.30f;
			}

		} else if (namberStage <= 15) {

			if (timeGame < 30.0f) {
				timeCreation = 1.0f;
			}
			if (timeGame > 30.0f) {
				timeCreation = 0.5f;
			}

			if (timeGame > 60.0f) {
				timeCreation = 0.45f;
			}

			if (timeGame > 90.0f) {
				timeCreation = 0.35f;
			}

			if (timeGame > 120.0f) {
				timeCreation = 0.25f;
			}

		} else if (namberStage > 15) {

			if (timeGame < 30.0f) {
				timeCreation = 0.5f;
			}
			if (timeGame > 30.0f) {
				timeCreation = 0.4f;
			}

			if (timeGame > 60.0f) {
				timeCreation = 0.3f;
			}

			if (timeGame > 90.0f) {
				timeCreation = 0.2f;
			}

			if (timeGame > 120.0f) {
				timeCreation = 0.15f;
			}

		}



	}

	void OnShowParticle (GameObject objParticle, Vector3 pos) {
		// Effect is removed one second after spawning.
		Destroy(Instantiate(objParticle, pos, Quaternion.identity),1.0f);
	}

	void OnShowText (Vector3 pos, string text, int size, Color color) {
		// Floating text spawned at pos; nothing here removes it.
		TextMesh textMesh = Instantiate(showText, pos, Quaternion.identity) as TextMesh;
		textMesh.fontSize = size;
		textMesh.color = color;
		textMesh.text = text;
	}

	void OnShowStage (string text) {
		// Stage banner at the origin, size 56.
		TextMesh textMesh = Instantiate(showStageText, Vector3.zero, Quaternion.identity) as TextMesh;
		textMesh.fontSize = 56;
		textMesh.color = Color.white;
		textMesh.text = text;
	}

	/// <summary>
	/// Hiding the renderer and collider keeps pause-time raycasts from hitting pumpkins;
	/// Bonus-tagged objects are left as they are.
	/// </summary>
	void OnHideBalls () {
		GameObject[] createdObject = GameObject.FindGameObjectsWithTag("Ball");
		for (int i = 0; i < createdObject.Length; i++) {
			createdObject[i].renderer.enabled = false;
			createdObject[i].collider.enabled = false;
			createdObject[i].GetComponent<Ball>().swEnabled = false;
		}
	}

	/// <summary>
	/// Pumpkins come back on resume, still held while a freeze runs, but bonus items are hidden and
	/// disabled.
	/// </summary>
	void OnVisibleBalls () {
		GameObject[] createdObject = GameObject.FindGameObjectsWithTag("Ball");
		for (int i = 0; i < createdObject.Length; i++) {
			createdObject[i].renderer.enabled = true;	
			createdObject[i].collider.enabled = true;
			createdObject[i].GetComponent<Ball>().swEnabled = !swFreeze;
		}

		GameObject[] bonus = GameObject.FindGameObjectsWithTag("Bonus");
		for (int i = 0; i < bonus.Length; i++) {
			bonus[i].renderer.enabled = false;
			bonus[i].collider.enabled = false;
			bonus[i].GetComponent<Ball>().swEnabled = false;
		}

	}

	/// <summary>
	/// Used on game over so no pumpkin is left to cause further misses.
	/// </summary>
	void OnDestroyBalls () {
		GameObject[] createdObject = GameObject.FindGameObjectsWithTag("Ball");
		for (int i = 0; i < createdObject.Length; i++) {
			Destroy (createdObject[i]);
		}
	}

	public void OnGamePause () {
		swPause = true;
		objGUIPause.SetActive(true);
		objGUIGame.SetActive(false);
		OnHideBalls();
	}

	public void OnResumeGame () {
		swPause = false;
		objGUIPause.SetActive(false);
		objGUIGame.SetActive(true);
		OnVisibleBalls();
	}

	/// <summary>
	/// Reloading the scene resets every field through Start, while the GameSound object carries
	/// over.
	/// </summary>
	public void OnGameRestart () {
		Application.LoadLevel(Application.loadedLevelName);
	}

	void OnShowGameOver () {
		// swPingTimeGO makes Update call OnGameOver after pingTimeGO seconds.
		swPause = true;
		swPingTimeGO = true;
		OnShowText(Vector3.zero,"GAME OVER",72,Color.white);
	}

	void OnGameOver () {

		// PlayerPrefs.GetInt returns 0 for a missing key, so the first game always stores its
		// score.
		int highScore = PlayerPrefs.GetInt("Highscore");
		if (highScore < scorePlayer) {
			highScore = scorePlayer;
		}

		PlayerPrefs.SetInt("Highscore",highScore);

		objGUIGame.SetActive(false);
		objGUIGameOver.SetActive(true);
		tfGOHighScore.text = highScore.ToString("#,0");
		tfGOPlayerScore.text = scorePlayer.ToString("#,0");
	}

	/// <summary>
	/// Stores the larger of the saved and current score, then loads the Start scene.
	/// </summary>
	public void OnSaveResult () {

		int highScore = PlayerPrefs.GetInt("Highscore");
		if (highScore < scorePlayer) {
			highScore = scorePlayer;
		}

		PlayerPrefs.SetInt("Highscore",highScore);

		Application.LoadLevel("Start");
	}
}
