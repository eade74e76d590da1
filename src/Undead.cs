/*
 * Carries this object across scene loads, destroying it when the object named Menu_song already
 * has the tag Old.
 */
using UnityEngine;

[System.Serializable]
public class Undead : MonoBehaviour {

	public virtual void Awake()
	{
		if (GameObject.Find("Menu_song").tag == "Old")
			Destroy(gameObject);
		else
			gameObject.tag = "Old";
		DontDestroyOnLoad(gameObject);
	}
	public virtual void Main()
	{
	}
}
