/*
 * Carries this object across scene loads, destroying it when the object named background already
 * has the tag Old.
 */
using UnityEngine;

[System.Serializable]
public class Undead_Bgr : MonoBehaviour {

	public virtual void Awake()
	{
		if (GameObject.Find("background").tag == "Old")
			Destroy(gameObject);
		else
			gameObject.tag = "Old";
		DontDestroyOnLoad(gameObject);
	}
	public virtual void Main()
	{
	}
}
