/*
 * On Awake, places the object at depth position and scales it to screen pixel size.
 */
using UnityEngine;

public class Fitscreen : MonoBehaviour {
	public float position;

	// Use this for initialization
	void Awake () {	
		transform.position = new Vector3 (0, 0, position);
		transform.localScale = new Vector3 (Screen.width, Screen.height, 1);			
	}
}
