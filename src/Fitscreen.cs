using UnityEngine;

/// <summary>
/// Scales the object to the screen size in pixels, so a unit-sized quad covers the whole screen
/// when one world unit equals one pixel.
/// </summary>
public class Fitscreen : MonoBehaviour {
	public float position;
	
	float _screen_width;
	float _screen_height;

	// Use this for initialization
	void Awake () {	
		_screen_width = Screen.width;
		_screen_height = Screen.height;
		transform.position = new Vector3 (0, 0, position);
		transform.localScale = new Vector3 (_screen_width, _screen_height, 1);			
	}
}
