/*
 * Starts the audio on the object named Menu_song when enabled, unless already playing.
 */
using UnityEngine;

public class PlaySound : MonoBehaviour {
	void OnEnable () {
		if (!GameObject.Find ("Menu_song").GetComponent<AudioSource> ().isPlaying) {
			GameObject.Find ("Menu_song").GetComponent<AudioSource>().Play();
		}
	}
}
