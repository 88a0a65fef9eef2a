/*
 * Spawns each pickup type from its prefab on a random whole-number grid point, with x from -2 to 2
 * and y from -3 to 3 at z 1, giving 35 spots. Each clone is renamed to its prefab's name, which
 * GamePlay's collider-name checks compare against to pick a handler.
 */
using UnityEngine;

public class Generator : MonoBehaviour {

	public GameObject objBall;
	public GameObject objBomb;
	public GameObject objBalls;
	public GameObject objFreeze;
	public GameObject objTeapot;
	public GameObject objDuck;

	void Start () {
	
	}

	void Update () {

	}
		
	public void OnGeneratioBall () {
		Vector3 pos = new Vector3(Random.Range(-2,3),Random.Range(-3,4),1.0f);
		GameObject obj = Instantiate (objBall, pos, Quaternion.identity) as GameObject;
		obj.name = objBall.name;
	}

	public	void OnGeneratioBomb () {
		Vector3 pos = new Vector3(Random.Range(-2,3),Random.Range(-3,4),1.0f);
		GameObject obj = Instantiate (objBomb, pos, Quaternion.identity) as GameObject;
		obj.name = objBomb.name;
	}

	public void OnGeneratioBalls () {
		Vector3 pos = new Vector3(Random.Range(-2,3),Random.Range(-3,4),1.0f);
		GameObject obj = Instantiate (objBalls, pos, Quaternion.identity) as GameObject;
		obj.name = objBalls.name;
	}

	public void OnGeneratioFreeze () {
		Vector3 pos = new Vector3(Random.Range(-2,3),Random.Range(-3,4),1.0f);
		GameObject obj = Instantiate (objFreeze, pos, Quaternion.identity) as GameObject;
		obj.name = objFreeze.name;
	}

	public void OnGenerationDuck () {
		Vector3 pos = new Vector3(Random.Range(-2,3),Random.Range(-3,4),1.0f);
		GameObject obj = Instantiate (objDuck, pos, Quaternion.identity) as GameObject;
		obj.name = objDuck.name;
	}

	public void OnGenerationTiapot () {
		Vector3 pos = new Vector3(Random.Range(-2,3),Random.Range(-3,4),1.0f);
		GameObject obj = Instantiate (objTeapot, pos, Quaternion.identity) as GameObject;
		obj.name = objTeapot.name;
	}

}
