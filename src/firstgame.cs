/*
 * Sets the PlayerPrefs flag "firstplay" to 1 whenever this object is enabled.
 */
using UnityEngine;

public class firstgame : MonoBehaviour {
	void OnEnable () {
		PlayerPrefs.SetInt("firstplay",1);
	}
}
