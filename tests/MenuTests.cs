// Scene "1mainMenu": guiMenu with guiFadeInOut on "Menu" and camAction on the main camera; the player taps the signs.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Drives the main menu end to end. Each test starts from a fresh first-run save and opens
/// "1mainMenu" through Open, whose load hook builds the scene. It then taps signs at their
/// projected screen points or presses drawn buttons by label, and checks saved preferences, drawn
/// texts and textures, audio sources and the list of later level loads. Placeholder assets carry
/// names so drawn and played items can be matched by name. Inventory texts are a language prefix
/// plus an index, so menu strings are checked by index.
/// </summary>
public class MenuTests : World
{
	/// <summary>
	/// Names of levels loaded after Open; the hook appends to it and Open clears it, so it holds
	/// only loads caused by the test.
	/// </summary>
	readonly List<string> loaded = new List<string>();
	/// <summary>
	/// The menu's own AudioSource plays the background music; own is the board's source for clicks
	/// and OST tracks.
	/// </summary>
	AudioSource music, own;
	Transform cam;

	public MenuTests()
	{
		// NewSave sets its own level-load hook, so the hook must be assigned after it; assigning
		// first would be overwritten.
		Rig.NewSave();
		Host.OnLevelLoad = name => { loaded.Add(name); if (name == "1mainMenu") Build(); };
	}

	static string Eng(int i) { return "eng" + i; }
	static string Kor(int i) { return "kor" + i; }

	/// <summary>
	/// Blank assets with a name, because Host reports played clips and drawn textures by name (e.g.
	/// Played(own) yielding "click").
	/// </summary>
	static T Named<T>(string name) where T : Object, new()
	{
		T o = new T();
		o.name = name;
		return o;
	}

	// The scene as the engine loads it, inspector fields as blank placeholders.
	void Build()
	{
		GameObject player = new GameObject("Player");
		GameObject inventory = new GameObject("Inventory");
		inventory.transform.parent = player.transform;
		SleekInventory inv = inventory.AddComponent<SleekInventory>();
		// Each array has 143 entries, "eng0" to "eng142", so Eng(29) is exactly the text the menu
		// draws from entry 29.
		inv.itemInformEng = Enumerable.Range(0, 143).Select(Eng).ToArray();
		inv.itemInformKor = Enumerable.Range(0, 143).Select(Kor).ToArray();
		inv.itemInformJpn = Enumerable.Range(0, 143).Select(i => "jpn" + i).ToArray();
		GameObject controls = new GameObject("Controls");
		controls.transform.parent = player.transform;
		foreach (string n in new[] { "Bt0", "JoystickCircle", "BtLever", "BtAction", "BtCompass", "BtC", "BtB", "BtA" })
			new GameObject(n).transform.parent = controls.transform;
		inv.aButton = controls.transform.Find("BtA").gameObject.AddComponent<GUITexture>();
		inv.bButton = controls.transform.Find("BtB").gameObject.AddComponent<GUITexture>();
		inv.cButton = controls.transform.Find("BtC").gameObject.AddComponent<GUITexture>();
		GameObject hero = new GameObject("Hero");
		hero.transform.parent = player.transform;
		inv.hero = hero;
		inv.textureBody = Rig.New("body", hero, typeof(SkinnedMeshRenderer));
		Rig.New("Mouse/RABBIT_/RABBIT_ Pelvis", player);
		inv.items = System.Array.ConvertAll(Rig.Empties, Rig.Item);

		GameObject menu = new GameObject("Menu");
		music = menu.AddComponent<AudioSource>();
		guiFadeInOut fade = menu.AddComponent<guiFadeInOut>();
		fade.backSound = Named<AudioClip>("menuMusic");
		fade.fadeOutTexture = Named<Texture2D>("fadeOut");
		fade.loadingTexture = Named<Texture2D>("loading");

		// The tag makes this Camera.main, which TapSign projects through.
		GameObject camera = new GameObject("Camera") { tag = "MainCamera" };
		cam = camera.transform;
		// Turned 180° about y so the camera, which the last test finds at z = -0.5, faces -z
		// toward the signs at z = -4.
		cam.rotation = Quaternion.Euler(0, 180, 0);
		camera.AddComponent<Camera>();
		camAction action = camera.AddComponent<camAction>();
		action.target = hero.transform;
		action.symmetry = new GameObject("symmetry").transform;

		GameObject board = new GameObject("menuBoard");
		own = board.AddComponent<AudioSource>();
		guiMenu gm = board.AddComponent<guiMenu>();
		gm.click = Named<AudioClip>("click");
		gm.soundTrack = Enumerable.Range(0, 14).Select(i => Named<AudioClip>("track" + i)).ToArray();
		gm.softTexture = Named<Texture2D>("soft");
		gm.tutorialTexture = Named<Texture2D>("tutorial");
		gm.informTexture = Named<Texture2D>("inform");
		string[] names = { "menuSNew", "menuSLoad", "menuSOption", "menuSLang", "menuSCafe" };
		Transform[] signs = new Transform[5];
		for (int i = 0; i < 5; i++)
		{
			GameObject s = new GameObject(names[i]);
			// Signs sit 1.2 apart on x, from -2.4 to 2.4, and their colliders are 0.6 wide, so a
			// tap on one centre hits only that sign.
			s.transform.position = new Vector3(-2.4f + 1.2f * i, 0.5f, -4f);
			s.AddComponent<Collider>().size = new Vector3(0.6f, 0.6f, 0.6f);
			signs[i] = s.transform;
		}
		gm.menuSNew = signs[0]; gm.menuSLoad = signs[1]; gm.menuSOption = signs[2]; gm.menuSLang = signs[3]; gm.menuSCafe = signs[4];
	}

	void Open()
	{
		// Loading fires the hook, which builds the scene and records the name; clearing afterwards
		// drops that entry. The step then runs the scene's first frame.
		Application.LoadLevel("1mainMenu");
		loaded.Clear();
		Host.Step();
	}

	static void TapSign(string name)
	{
		// Projects the sign's world position through the main camera and taps that screen point,
		// which the sign's collider covers.
		Host.Tap(Camera.main.WorldToScreenPoint(GameObject.Find(name).transform.position));
	}

	// A click, then the next pass drawn (the clicked pass drew part of the screen before the click took effect).
	static void Press(string text)
	{
		Host.Click(text);
		Host.Step();
	}

	static bool ShownPart(string text)
	{
		// Substring match, since one control can hold joined texts, such as Eng(30) + "\n\n" +
		// Eng(31).
		return Host.Drawn.Any(d => d.text.Contains(text));
	}

	static float FadeAlpha()
	{
		// Single throws unless the fade texture is drawn exactly once in the last pass.
		return Host.Drawn.Single(d => d.text == "fadeOut").color.a;
	}

	[Fact]
	public void NewGameWithoutProgressWritesTheNewSaveAndLoadsTheFirstDungeon()
	{
		// Values a new game must overwrite, so the asserts show they were reset rather than left
		// alone.
		PlayerPrefs.SetInt("difficult", 1);
		PlayerPrefs.SetInt("lv", 9);
		PlayerPrefs.SetInt("wipi", 500);
		PlayerPrefs.SetString("page0", "sword");
		Open();
		TapSign("menuSNew");
		Assert.Equal(1, PlayerPrefs.GetInt("lv"));
		Assert.Equal(10, PlayerPrefs.GetInt("wipi"));
		Assert.Equal(4, PlayerPrefs.GetInt("hpField"));
		Assert.Equal("Dungeon of Witch_4th", PlayerPrefs.GetString("dungeon"));
		Assert.Equal("wizadCloth", PlayerPrefs.GetString("page0"));
		Assert.Equal("empty", PlayerPrefs.GetString("page99"));
		Assert.Equal(500001, PlayerPrefs.GetInt("skilswd3"));
		// The level load falls between 1.4 s and 1.6 s after the tap; the Player rig survives
		// until then and is gone after the load.
		Host.Run(1.4f);
		Assert.Empty(loaded);
		Assert.NotNull(GameObject.Find("Player"));
		Host.Run(0.2f);
		Assert.Equal(new[] { "Dungeon of Witch_4th" }, loaded);
		Assert.Null(GameObject.Find("Player"));
	}

	[Fact]
	public void NewGameOverSavedProgressAsksTwiceAndNoKeepsTheSave()
	{
		// Any story progress makes New Game ask twice. No at the first or second question keeps
		// the save; only Yes twice resets lv to 1 and story to 0.
		PlayerPrefs.SetInt("story", 3);
		PlayerPrefs.SetInt("lv", 9);
		Open();
		TapSign("menuSNew");
		Assert.True(ShownPart(Eng(29)));
		Press(Eng(25));
		Assert.False(ShownPart(Eng(29)));
		TapSign("menuSNew");
		Press(Eng(24));
		Assert.True(ShownPart(Eng(30) + "\n\n" + Eng(31)));
		Press(Eng(25));
		Assert.False(ShownPart(Eng(30)));
		Host.Run(2f);
		Assert.Equal(9, PlayerPrefs.GetInt("lv"));
		Assert.Empty(loaded);

		TapSign("menuSNew");
		Press(Eng(24));
		Press(Eng(24));
		Assert.Equal(1, PlayerPrefs.GetInt("lv"));
		Assert.Equal(0, PlayerPrefs.GetInt("story"));
		Host.Run(1.6f);
		Assert.Equal(new[] { "Dungeon of Witch_4th" }, loaded);
	}

	[Fact]
	public void ContinueLoadsTheSavedDungeonOnlyWithProgress()
	{
		// A saved dungeon alone is not enough: without "count" set, Continue does nothing for two
		// seconds.
		PlayerPrefs.SetString("dungeon", "Karon Village");
		Open();
		TapSign("menuSLoad");
		Host.Run(2f);
		Assert.Empty(loaded);

		// Once "count" is set, the same tap loads the saved dungeon after 1.4–1.6 s and leaves the
		// count unchanged.
		PlayerPrefs.SetInt("count", 4);
		TapSign("menuSLoad");
		Host.Run(1.4f);
		Assert.Empty(loaded);
		Host.Run(0.2f);
		Assert.Equal(new[] { "Karon Village" }, loaded);
		Assert.Equal(4, PlayerPrefs.GetInt("count"));
	}

	[Fact]
	public void OptionsShowRecordsToggleSoundPlayOstShowTutorialAndClose()
	{
		PlayerPrefs.SetInt("music", 1);
		int[] record = { 120, 7, 33, 4, 2, 5, 1 };
		string[] keys = { "xp", "killenemy", "damagemax", "criticalrow", "avoidrow", "save", "dead" };
		for (int i = 0; i < keys.Length; i++)
			PlayerPrefs.SetInt(keys[i], record[i]);
		Open();
		TapSign("menuSOption");
		Assert.True(Host.Shown("soft"));
		Press(Eng(15));
		Assert.True(ShownPart(Eng(32)) && ShownPart(Eng(38)));
		// The seven records are drawn in key order, each as " value" joined by blank lines.
		Assert.True(Host.Shown(" 120\n\n 7\n\n 33\n\n 4\n\n 2\n\n 5\n\n 1"));

		Press("SOUND");
		// Labels show the current state, so pressing "ON" turns music off, stops the menu source
		// and writes 0; pressing "OFF" writes 1 and plays again.
		Press("Background Music : ON");
		Assert.Equal(0, PlayerPrefs.GetInt("music"));
		Assert.False(music.isPlaying);
		Press("Background Music : OFF");
		Assert.Equal(1, PlayerPrefs.GetInt("music"));
		Assert.True(music.isPlaying);
		Press("Sound Effect : ON");
		Assert.Equal(0, PlayerPrefs.GetInt("effect"));
		Press("Sound Effect : OFF");
		Assert.Equal(1, PlayerPrefs.GetInt("effect"));
		Assert.Equal("click", Host.Played(own).Last());

		Press("OST");
		// Picking an OST title plays its clip on the board's source (track9 for "Prayer") and
		// turns the background music down.
		Press("Prayer");
		Assert.Equal("track9", Host.Played(own).Last());
		Assert.True(own.isPlaying && Host.Shown("---Prayer---"));
		Assert.True(music.volume < 1f);

		Press("TUTORIAL");
		Assert.True(Host.Shown("tutorial"));
		// Closing with Eng(13) hides the options and tutorial and stops the OST.
		Press(Eng(13));
		Assert.False(Host.Shown("TUTORIAL") || Host.Shown("tutorial"));
		Assert.False(own.isPlaying);
	}

	[Fact]
	public void DifficultyButtonsWriteTheSettingAndDescribeIt()
	{
		Open();
		TapSign("menuSOption");
		Press("DIFFICULTY");
		// Each difficulty writes its index (heaven 0, earth 1, hell 2) and shows its description
		// and current label.
		Press("hell");
		Assert.Equal(2, PlayerPrefs.GetInt("difficult"));
		Assert.True(Host.Shown("---hell---\n\natt:59%,hp:-3,AllDamage:169%,wipiDrop:255%") && Host.Shown("Difficulty: Hell"));
		Press("heaven");
		Assert.Equal(0, PlayerPrefs.GetInt("difficult"));
		Assert.True(Host.Shown("-heaven-\n\natt:199%,hp:+10,AllDamage:33%,wipiDrop:-39%") && Host.Shown("Difficulty: Heaven"));
		Press("earth");
		Assert.Equal(1, PlayerPrefs.GetInt("difficult"));
		Assert.True(Host.Shown("--earth--\n\nBasic Level") && Host.Shown("Difficulty: Earth"));
	}

	[Fact]
	public void ServerConnectLoadsTheServerSceneFromLevelFiveOnly()
	{
		// Open clears loaded on each pass, so the final assert checks the level-5 pass: it loads
		// "2server", while level 4 shows only the notice.
		foreach (int lv in new[] { 4, 5 })
		{
			PlayerPrefs.SetInt("lv", lv);
			Open();
			TapSign("menuSOption");
			Press(Eng(16));
			Assert.True(ShownPart("Connecting SERVER is available for LV5 above."));
			Press("CONNECT");
			Host.Run(1.4f);
			Assert.Empty(loaded);
			Host.Run(0.2f);
		}
		Assert.Equal(new[] { "2server" }, loaded);
	}

	[Fact]
	public void LanguageButtonsWriteTheLanguage()
	{
		Open();
		TapSign("menuSLang");
		Assert.True(Host.Shown(Eng(14)));
		// After each press the menu redraws in the new language, which is why the next button is
		// found by that language's text (Kor(28), then "jpn26").
		Press(Eng(27));
		Assert.Equal(1, PlayerPrefs.GetInt("language"));
		Press(Kor(28));
		Assert.Equal(2, PlayerPrefs.GetInt("language"));
		Press("jpn26");
		Assert.Equal(0, PlayerPrefs.GetInt("language"));
		Press(Eng(13));
		Assert.False(Host.Shown(Eng(14)));
	}

	[Fact]
	public void OfficialSiteOpensTheAddressByLanguageAndNoCloses()
	{
		Open();
		TapSign("menuSCafe");
		Assert.True(ShownPart("Go to the Official Site."));
		// Answering no closes the dialog without opening anything; answering yes opens an address
		// chosen by the saved language.
		Press(Eng(25));
		Assert.False(ShownPart("Go to the Official Site."));
		Assert.Empty(Host.OpenedUrls);
		TapSign("menuSCafe");
		Press(Eng(24));
		Assert.Equal(new[] { "http://social.example/official-page" }, Host.OpenedUrls);

		PlayerPrefs.SetInt("language", 1);
		Open();
		TapSign("menuSCafe");
		// With language 1 the dialog's yes button is the Korean text, and a different address is
		// opened.
		Press(Kor(24));
		Assert.Equal("http://community.example/official-cafe", Host.OpenedUrls.Last());
	}

	[Fact]
	public void SignsDoNothingWhileADialogIsOpen()
	{
		Open();
		// The open dialog blocks the other signs: no new game (wipi keeps the 500 of the first-run
		// save, where a new game writes 10) and no options, until the dialog is closed.
		TapSign("menuSCafe");
		TapSign("menuSNew");
		TapSign("menuSOption");
		Host.Run(2f);
		Assert.Empty(loaded);
		Assert.Equal(500, PlayerPrefs.GetInt("wipi"));
		Assert.False(Host.Shown("soft"));
		Press(Eng(25));
		TapSign("menuSOption");
		Assert.True(Host.Shown("soft"));
	}

	[Fact]
	public void MenuFadesInAndOutAtItsSpeedHidesTheHudAndPlaysMusicWhenOn()
	{
		PlayerPrefs.SetInt("music", 1);
		Open();
		Assert.Equal(new[] { "menuMusic" }, Host.Played(music));
		Assert.True(music.isPlaying && music.loop);
		// Every child of Controls is scaled to zero, hiding the game's buttons on the menu.
		foreach (Transform t in GameObject.Find("Player/Controls").transform)
			Assert.True(t.localScale == Vector3.zero);
		Assert.True(Host.Shown("loading"));
		float a = FadeAlpha();
		Host.Step(10);
		// Ten frames lower the alpha by 10 × 0.05 × 2 × 0.02 = 0.02.
		Assert.Equal(a - 10 * 0.05f * 2 * 0.02f, FadeAlpha(), 4);
		Host.Run(2f);
		a = FadeAlpha();
		TapSign("menuSNew");
		// A tap reverses the fade: the alpha rises by 2 × 0.5 × 2 × 0.02 = 0.04.
		Assert.Equal(a + 2 * 0.5f * 2 * 0.02f, FadeAlpha(), 4);

		PlayerPrefs.SetInt("music", 0);
		Open();
		Assert.Empty(Host.Played(music));
		Assert.False(music.isPlaying);
	}

	[Fact]
	public void MenuCameraGlidesAfterNineSecondsOnFirstEntryElseHoldsItsPose()
	{
		Open();
		// On first entry the camera holds its start pose for nine seconds, then glides along z to
		// 6.5, where it stops.
		Assert.True(cam.position == new Vector3(-0.038f, 0.5f, -0.5f));
		Host.Run(8.9f);
		Assert.True(cam.position == new Vector3(-0.038f, 0.5f, -0.5f));
		Host.Run(0.6f);
		Assert.InRange(cam.position.z, -0.4f, 6.4f);
		Host.Run(30f);
		Assert.True(cam.position == new Vector3(-0.038f, 0.5f, 6.5f));

		// With "start" set, the camera is placed straight at the glide's end pose, even after
		// being moved away.
		PlayerPrefs.SetInt("start", 1);
		Open();
		cam.position = Vector3.zero;
		cam.rotation = Quaternion.identity;
		Host.Run(12f);
		Assert.True(cam.position == new Vector3(-0.038f, 0.5f, 6.5f));
		Assert.True(cam.rotation == Quaternion.Euler(0, 180, 0));
	}
}
