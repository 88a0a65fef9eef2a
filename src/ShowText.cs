/*
 * Pops text from zero scale up by one unit per second until x passes 1, waits timeShow seconds,
 * then fades alpha one unit per second and destroys the object once transparent.
 */
using UnityEngine;

public class ShowText : MonoBehaviour {

	private bool swAni;
	
	private TextMesh textMesh;
	public float timeShow;

	void Start () {
		swAni = true;
		textMesh = gameObject.GetComponent<TextMesh>();
		textMesh.transform.localScale = Vector3.zero;
	}

	void Update () {	
	
		if (swAni) {
			textMesh.transform.localScale += Vector3.one * Time.deltaTime;
		}
		 	
		if (textMesh.transform.localScale.x > 1.0f) {
			swAni = false;
			if ( timeShow <= 0.0f ) {
				textMesh.color -= new Color(0.0f,0.0f,0.0f,1.0f) * Time.deltaTime; 
				if (textMesh.color.a <= 0.0f) {
					Destroy(gameObject);
				}
			} else {
				timeShow -= Time.deltaTime;
			}
		}
	}
}
