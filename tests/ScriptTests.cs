/*
 * Checks the scripts through the host's scene builders: each test starts from an emptied object
 * list and a fresh RAM config, builds the splash or menu scene, then finds objects by name and
 * asserts on them. The constructor blanks all nine score keys, so every ranking test starts from
 * empty rows. PlayerPrefs and Screen are static and keep whatever a test sets unless it restores
 * them.
 */
using UnityEngine;
using Xunit;
using static Program;

public class ScriptTests {
	config ram;

	public ScriptTests () {
		// Clear also drops kept objects, which LoadLevel alone would leave, and LoadLevel then
		// resets loadedLevelName to "Splash".
		GameObject.all.Clear();
		Application.LoadLevel("Splash");
		for (int k = 0; k < 9; k++) PlayerPrefs.SetString(k / 3 + ":" + k % 3, "");
		ram = Make("RAM").AddComponent<config>();
	}

	[Fact]
	public void KeptObjectsStayOnceAcrossLoads () {
		Splash();
		GameObject song = Get("Menu_song"), background = Get("background");
		Application.LoadLevel("Game_Menu");
		GameMenu();
		// After a second load, only the first song and background may remain, and in creation
		// order: RAM, song, background, then the new menu.
		Assert.Equal(new[] { ram.gameObject, song, background, Get("menu") }, GameObject.all);
		Assert.Equal("OldOld", song.tag + background.tag);
	}

	[Fact]
	public void QuadsFillTheScreenAtTheirDepth () {
		Splash();
		Assert.Equal(new Vector3(0, 0, 10), Get("background").transform.position);
		Assert.Equal(new Vector3(0, 0, 5), Get("Splash").transform.position);
		foreach (string quad in new[] { "background", "Splash" })
			Assert.Equal(new Vector3(800, 480, 1), Get(quad).transform.localScale);
		// Made inactive so that its setup runs only on SetActive, while the width is 480; the
		// width goes back to 800 because later tests share Screen.
		Fitscreen turned = Make("turned", null, false).AddComponent<Fitscreen>();
		Screen.width = 480;
		turned.gameObject.SetActive(true);
		Screen.width = 800;
		Assert.Equal(480, turned.transform.localScale.x);
	}

	[Fact]
	public void MenuPlaysMusicAndMarksFirstPlay () {
		PlayerPrefs.SetString("firstplay", "0");
		GameMenu();
		Assert.True(Get("Menu_song").GetComponent<AudioSource>().isPlaying);
		Assert.Equal("1", PlayerPrefs.GetString("firstplay"));
	}

	[Theory]
	[InlineData("normal", "02:30", 1, "01:00 02:00 02:30")]
	[InlineData("normal", "02:00", 1, "01:00 02:00 --:--")]
	[InlineData("normal", "", 1, "01:00 02:00 --:--")]
	[InlineData("hard", "00:30", 2, "00:30 01:00 02:00")]
	[InlineData("", "00:30", 0, "00:30 01:00 02:00")]
	public void TimeIsRankedIntoItsRow (string difficulty, string time, int row, string expected) {
		// Seeds cells 0 and 1 of the row with "01:00" and "02:00"; blank cells read "--:--", so
		// for example hard 00:30 gives "00:30 01:00 02:00".
		for (int j = 0; j < 2; j++) PlayerPrefs.SetString(row + ":" + j, "0" + (j + 1) + ":00");
		PlayerPrefs.SetString("difficulty", difficulty);
		PlayerPrefs.SetString("time", time);
		ram.splash = false;
		// Runs the ranking under a culture whose number format differs from the invariant one.
		System.Globalization.CultureInfo.CurrentCulture = new("de-DE");
		Splash();
		for (int r = 0; r < 3; r++) Assert.Equal(r == row ? expected : "--:-- --:-- --:--", Row(r));
	}

	[Fact]
	public void FirstLaunchFadesTheLogoThenShowsTheTitle () {
		Splash();
		Assert.False(ram.splash);
		// By frame 91 the logo reaches full alpha; the title stays off through frame 181 and
		// appears on frame 182.
		for (int frame = 1; frame <= 181; frame++) {
			GameObject.Frame();
			if (frame == 91) Assert.Equal(1, Get("logo").GetComponent<OTSprite>().alpha, 3);
		}
		Assert.False(Get("title").activeSelf);
		GameObject.Frame();
		Assert.True(Get("title").activeSelf);
		Assert.False(Get("Splash").activeSelf);
	}

	[Theory]
	[InlineData(true, "menu")]
	[InlineData(false, "scores")]
	public void LaterLoadShowsTheMenuAfterBackElseTheScores (bool back, string shown) {
		ram.splash = false;
		ram.back = back;
		Splash();
		Assert.True(Get(shown).activeSelf);
		Assert.False(Get("Splash").activeSelf);
		Assert.False(ram.back);
	}

	[Fact]
	public void ButtonPulsesAndItsClickLoadsTheMenu () {
		Splash();
		Get("title").SetActive(true);
		for (int frame = 0; frame < 80; frame++) {
			GameObject.Frame();
			// For 80 frames the pulsing alpha must stay between 0.342 and 1.
			Assert.InRange(Get("button").GetComponent<OTSprite>().alpha, 0.342f, 1f);
		}
		Get("button").SendMessage("OnMouseDown");
		Assert.Equal("Game_Menu", Application.loadedLevelName);
	}
}
