// Stand-in for the Unity engine: only what the scripts call, and the frames a host runs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class MonoBehaviour {
	public GameObject gameObject;
	internal bool awake, started;
	public Transform transform => gameObject.transform;
	public T GetComponent<T> () => gameObject.GetComponent<T>();
	/// <summary>
	/// Removes the object at once, whereas Unity destroys it only after the current Update loop.
	/// </summary>
	public static void Destroy (GameObject target) {
		GameObject.all.Remove(target);
	}
	public static void DontDestroyOnLoad (GameObject target) {
		target.kept = true;
	}
	internal void Call (string method) {
		GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
	}
	internal void Enable () {
		if (!awake) { awake = true; Call("Awake"); }
		Call("OnEnable");
	}
}

public class GameObject {
	public static List<GameObject> all = new List<GameObject>();
	public string name, tag = "Untagged";
	public Transform transform = new Transform();
	public bool activeSelf = true;
	internal bool kept;
	List<MonoBehaviour> components = new List<MonoBehaviour>();

	public GameObject (string name) {
		this.name = name;
		transform.gameObject = this;
		all.Add(this);
	}
	public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
	public static GameObject Find (string name) => all.Find(g => g.name == name && g.activeInHierarchy);
	public T AddComponent<T> () where T : MonoBehaviour, new() {
		T component = new T();
		component.gameObject = this;
		components.Add(component);
		if (activeInHierarchy) component.Enable();
		return component;
	}
	public T GetComponent<T> () => components.OfType<T>().FirstOrDefault();
	public T GetComponentInChildren<T> () => all.Where(g => g == this || g.transform.parent == transform).Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);
	/// <summary>
	/// Deactivating calls no OnDisable in this stub, unlike Unity, which calls OnDisable on each
	/// enabled script.
	/// </summary>
	public void SetActive (bool value) {
		bool waking = value && !activeSelf;
		activeSelf = value;
		if (waking) Wake();
	}
	void Wake () {
		if (!activeInHierarchy) return;
		foreach (MonoBehaviour component in components.ToArray()) component.Enable();
		foreach (GameObject child in all.ToArray())
			if (child.transform.parent == transform) child.Wake();
	}
	/// <summary>
	/// A method no component has is skipped silently here, whereas Unity logs an error when a
	/// message finds no receiver.
	/// </summary>
	public void SendMessage (string method) {
		foreach (MonoBehaviour component in components.ToArray()) component.Call(method);
	}
	public static void Frame () {
		foreach (GameObject g in all.ToArray())
			foreach (MonoBehaviour component in g.components.ToArray())
				if (g.activeInHierarchy) {
					if (!component.started) { component.started = true; component.Call("Start"); }
					component.Call("Update");
				}
	}
}

public class Transform {
	public Vector3 position, localScale;
	public Transform parent;
	public GameObject gameObject;
}

public struct Vector3 {
	public float x, y, z;
	public Vector3 (float x, float y, float z) {
		this.x = x; this.y = y; this.z = z;
	}
}

public static class Screen {
	public static int width = 800, height = 480;
}

public static class Mathf {
	public const float PI = (float)Math.PI;
	public static float Sin (float f) => (float)Math.Sin(f);
}

public static class PlayerPrefs {
	static Dictionary<string, string> saved = new Dictionary<string, string>();
	public static string GetString (string key) => saved.TryGetValue(key, out string value) ? value : "";
	public static void SetString (string key, string value) {
		saved[key] = value;
	}
	public static void SetInt (string key, int value) {
		saved[key] = value.ToString();
	}
}

public static class Application {
	public static string loadedLevelName;
	public static void LoadLevel (string name) {
		loadedLevelName = name;
		GameObject.all.RemoveAll(g => !g.kept);
	}
}

public class TextMesh : MonoBehaviour {
	public string text;
}

public class AudioSource : MonoBehaviour {
	public bool isPlaying;
	public void Play () {
		isPlaying = true;
		Console.WriteLine(gameObject.name + ": music started");
	}
}
