/*
 * On Awake, centers the object at depth front_position, scaled to screen pixels.
 */
using UnityEngine;

public class AjustScreen : MonoBehaviour {
	public float front_position;
	void Awake () {
		transform.position = new Vector3(0, 0, front_position);	transform.localScale = new Vector3(Screen.width, Screen.height, 1);			
	}
}
