using UnityEngine;

public class config : MonoBehaviour {
	public bool splash = true, back, answReturn;

	/// <summary>
	/// Keeps the RAM object and its flags across level loads.
	/// </summary>
	void Awake () {
		DontDestroyOnLoad(gameObject);
	}
}
