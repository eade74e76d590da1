// The host's part: builds the scenes, runs frames and a click, and prints what the scripts did.
using System;
using System.Linq;
using UnityEngine;

public class Program {
	public static GameObject Make (string name, GameObject parent = null, bool active = true) {
		GameObject made = new GameObject(name);
		made.transform.parent = parent?.transform;
		made.SetActive(active);
		return made;
	}
	public static GameObject Get (string name) {
		// Searches GameObject.all directly, so unlike GameObject.Find it also returns inactive
		// objects; it gives null when no object has the name.
		return GameObject.all.Find(g => g.name == name);
	}
	/// <summary>
	/// Joins the TextMesh texts of cells "row:0" to "row:2", so the score grid Splash builds must
	/// exist or Get returns null and this throws.
	/// </summary>
	public static string Row (int row) {
		return string.Join(" ", Enumerable.Range(0, 3).Select(j => Get(row + ":" + j).GetComponent<TextMesh>().text));
	}
	static GameObject Shared () {
		// background starts inactive, so Fitscreen and Undead_Bgr are both added and set up before
		// SetActive wakes them in that order.
		GameObject song = Make("Menu_song"), background = Make("background", null, false);
		song.AddComponent<AudioSource>();
		song.AddComponent<Undead>();
		background.AddComponent<Fitscreen>().position = 10;
		background.AddComponent<Undead_Bgr>();
		background.SetActive(true);
		// menu is returned inactive, so the caller decides when PlaySound and firstgame first run.
		GameObject menu = Make("menu", null, false);
		menu.AddComponent<PlaySound>();
		menu.AddComponent<firstgame>();
		return menu;
	}
	public static void Splash () {
		GameObject splash = Make("Splash", null, false);
		fade_exm fade = Make("logo", splash).AddComponent<fade_exm>();
		fade.gameObject.AddComponent<OTSprite>();
		splash.AddComponent<AjustScreen>().front_position = 5;
		fade.gamaMenu = Shared();
		fade.title = Make("title", null, false);
		Make("button", fade.title).AddComponent<OTSprite>().gameObject.AddComponent<splashbutton>();
		fade.gameScores = Make("scores", null, false);
		Display_Scores table = fade.gameScores.AddComponent<Display_Scores>();
		table.clone = new GameObject[9];
		// Names each cell row:column from k, for example k = 7 gives "2:1"; Row and the tests'
		// PlayerPrefs keys use the same names.
		for (int k = 0; k < 9; k++)
			table.clone[k] = Make(k / 3 + ":" + k % 3, fade.gameScores).AddComponent<TextMesh>().gameObject;
		// Activating Splash last means its components and the logo child wake only after fade's
		// menu, title and scores fields and the nine cells exist.
		splash.SetActive(true);
	}
	public static void GameMenu () {
		Shared().SetActive(true);
	}
	static void Load (string level) {
		Application.LoadLevel(level);
		// LoadLevel has just removed every object not kept, and any level name other than "Splash"
		// rebuilds the menu scene.
		if (level == "Splash") Splash(); else GameMenu();
		Transform background = Get("background").transform;
		// Prints every Menu_song and background with its tag, so kept copies that pile up across
		// loads would show as repeated names; "?." skips objects absent from this scene.
		Console.WriteLine("level " + level + ", tags: " + string.Join(" ", GameObject.all.Where(g => g.name == "Menu_song" || g.name == "background").Select(g => g.name + " " + g.tag)) + ", background " + background.localScale.x + "x" + background.localScale.y + " at z " + background.position.z + ", music playing " + Get("Menu_song").GetComponent<AudioSource>().isPlaying + ", firstplay " + PlayerPrefs.GetString("firstplay") + ", shown: " + string.Join(" ", new[] { "logo", "menu", "scores" }.Where(n => Get(n)?.activeInHierarchy == true)));
	}
	public static void Main (string[] args) {
		// RAM is active when config is added, so its Awake runs at once and the object survives
		// every Load below.
		config ram = Make("RAM").AddComponent<config>();
		Load("Splash");
		for (int frame = 1; frame <= 257; frame++) {
			GameObject.Frame();
			// frame % 15 == 2 prints at frames 2, 17, 32 and so on up to 257.
			if (frame % 15 == 2) Console.WriteLine("frame " + frame + ": logo " + Get("logo").GetComponent<OTSprite>().alpha.ToString("0.00") + ", title " + Get("title").activeSelf + ", button " + Get("button").GetComponent<OTSprite>().alpha.ToString("0.00"));
		}
		Get("button").SendMessage("OnMouseDown");
		// Reloads whatever level the button's click left in loadedLevelName.
		Load(Application.loadedLevelName);
		// Arguments are read as difficulty and time pairs; for example "hard 00:30 normal 02:30"
		// gives two reloads, and an odd last argument is ignored.
		for (int i = 0; i + 1 < args.Length; i += 2) {
			PlayerPrefs.SetString("difficulty", args[i]);
			PlayerPrefs.SetString("time", args[i + 1]);
			ram.answReturn = true;
			Load("Splash");
			Console.WriteLine(Row(0) + "\n" + Row(1) + "\n" + Row(2));
		}
		ram.back = true;
		Load("Splash");
	}
}
