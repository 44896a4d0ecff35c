// Arriving in a level (issue 6): guiDungeonSet's placement and story gates, the companion's talk and walk,
// the way back to the menu, and StartAsset, on the player rig (tests/Rig.cs).
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Checks where the hero, the companion and the camera stand when a level loads on the player rig,
/// and when the on-screen controls are shown. Each test starts from Rig.NewSave and either loads a
/// level directly or goes through Arrive, which sets the PlayerPrefs keys "preDungeon" and "story"
/// before Rig.Load. The helpers T, Near, Yaw, ControlsHidden and ControlsShown then inspect
/// transforms by scene path. Later tests advance frames with Host.Step and Host.Run and click the
/// GUI to follow the companion's talk and walk, the exit to the menu and StartAsset's wiring.
/// </summary>
public class ArrivalTests : World
{
	/// <summary>
	/// The seven paths under Player/Controls; ControlsHidden checks all of them, and ControlsShown
	/// checks the same seven against their shown scales.
	/// </summary>
	static readonly string[] Controls = { "BtA", "BtB", "BtC", "BtLever", "BtAction", "BtCompass", "JoystickCircle" };

	/// <summary>
	/// A path that finds nothing makes GameObject.Find return null, so reading .transform fails the
	/// test with a null reference instead of returning null.
	/// </summary>
	static Transform T(string path)
	{
		return GameObject.Find(path).transform;
	}

	/// <summary>
	/// The tolerance is a straight-line distance in units, so with the default (1,0,0) against
	/// (1,0,0.0009) passes and against (1,0,0.002) fails.
	/// </summary>
	static void Near(Vector3 expected, Vector3 actual, float tolerance = 0.001f)
	{
		Assert.True(Vector3.Distance(expected, actual) <= tolerance, "expected " + expected + ", got " + actual);
	}

	static void Yaw(float expected, Transform t)
	{
		// The whole rotation is compared with a pure yaw, so any pitch or roll also fails; only
		// the y angle goes into the message.
		Assert.True(Quaternion.Angle(Quaternion.Euler(0, expected, 0), t.rotation) < 0.1f, "yaw " + t.eulerAngles.y + ", expected " + expected);
	}

	static void ControlsHidden()
	{
		// Hidden means a local scale of exactly zero on every control.
		foreach (string c in Controls)
			Assert.Equal(Vector3.zero, T("Player/Controls/" + c).localScale);
	}

	static void ControlsShown()
	{
		// The height is scaled by the 1024:600 screen aspect, so the buttons come out square on
		// screen. For example 0.072 wide gives 0.072 × 1.7067 ≈ 0.1229 tall, and 0.048 gives ≈
		// 0.0819.
		float aspect = 1024f / 600f;
		foreach (string c in new[] { "BtA", "BtB", "BtC" })
			Near(new Vector3(0.072f, 0.072f * aspect, 1), T("Player/Controls/" + c).localScale);
		foreach (string c in new[] { "BtLever", "BtAction", "BtCompass" })
			Near(new Vector3(0.048f, 0.048f * aspect, 1), T("Player/Controls/" + c).localScale);
		// The joystick ring returns to unit scale rather than an aspect-corrected size.
		Assert.Equal(Vector3.one, T("Player/Controls/JoystickCircle").localScale);
	}

	// Arrives in level from the level left (PlayerPrefs "preDungeon", as the doors write it) with this story.
	static void Arrive(string level, string from, int story = 99, System.Action<string> extra = null)
	{
		PlayerPrefs.SetString("preDungeon", from);
		PlayerPrefs.SetInt("story", story);
		// The optional callback is passed on to Rig.Load with the level name; tests use it to move
		// or add scene objects.
		Rig.Load(level, extra);
	}

	[Fact]
	public void NewGameArrivalPlacesTheRigAtItsFixedSpotsAndHidesTheControls()
	{
		// A fresh save has no "preDungeon", and the level is loaded by its underscore name, so the
		// new-game placement applies: fixed coordinates for camera, hero and companion.
		Rig.NewSave();
		Rig.Load("Dungeon of Witch_4th");
		Near(new Vector3(33f, 2.748f, -1.634f), T("Player/Camera").position);
		Near(new Vector3(37.35f, 0.027f, -1.52f), T("Player/Hero").position);
		Yaw(315, T("Player/Hero"));
		Near(new Vector3(35.36f, 0, -2.23f), T("Player/Mouse").position);
		Yaw(90, T("Player/Mouse"));
		ControlsHidden();
		// SleekInventory.initiate and menuInt are static, so they show which arrival branch ran: 1
		// here, 30 after a neighbour arrival.
		Assert.Equal(1, SleekInventory.initiate);
		Assert.Equal(2, SleekInventory.menuInt);
	}

	[Fact]
	public void ArrivalFromANeighbourStandsAtItsAnchorAndOpensTheDoor()
	{
		Rig.NewSave();
		// Each route is {level entered, level left}; the anchor is the scene object named after
		// the level left.
		foreach (string[] route in new[] { new[] { "Dungeon of Witch 4th", "Dungeon of Witch 3rd" }, new[] { "Dungeon of Witch 2nd", "Dungeon of Witch 1st" } })
		{
			// The door stands where the hero arrives, so the hero walks into its trigger at once.
			Arrive(route[0], route[1], 99, level => {
				Transform door = T("Device/doorNext");
				// The door is moved onto the anchor and made a trigger so that the arrival itself
				// walks the hero into it.
				door.position = T(route[1]).position;
				door.collider.isTrigger = true;
			});
			Transform hero = T("Player/Hero"), anchor = T(route[1]);
			Near(anchor.position, hero.position);
			Yaw(180, hero);
			Near(anchor.position + new Vector3(0.5f, 0, 0.5f), T("Player/Mouse").position);
			Yaw(180, T("Player/Mouse"));
			// "preDungeon" is cleared once used, so a later load cannot repeat this placement.
			Assert.Equal("", PlayerPrefs.GetString("preDungeon"));
			Assert.Equal(30, SleekInventory.initiate);
			bgDoorNext door = Rig.Get<bgDoorNext>("Device/doorNext");
			Assert.True(door.nextBool);
			// Within 0.06 s the door reports the hero inside its trigger, and after another 0.06 s
			// it no longer does, while the hero stays at the anchor.
			Host.Run(0.06f);
			Assert.True(door.insideBool);
			Host.Run(0.06f);
			Assert.False(door.insideBool);
			ControlsShown();
		}
	}

	[Fact]
	public void ArrivalWithNoMatchingNeighbourStandsAtTheSavedSpot()
	{
		Rig.NewSave();
		// "Holy Road" matches no anchor in the Wood, so the hero falls back to the object named by
		// the saved "spot" key.
		PlayerPrefs.SetString("spot", "spot3");
		Arrive("Wood of Witch", "Holy Road");
		Near(T("Device/spot3").position, T("Player/Hero").position);
		Yaw(180, T("Player/Hero"));
		Near(T("Device/spot3").position + new Vector3(0.5f, 0, 0.5f), T("Player/Mouse").position);
		Assert.Equal("", PlayerPrefs.GetString("preDungeon"));
	}

	// The four routes that looked for the wrong anchor or the wrong level name (guiDungeonSet, first commit
	// lines 912, 1439, 2423, 2568).
	[Fact]
	public void PalaceAndCastleRoutesStandAtTheirAnchors()
	{
		Rig.NewSave();
		// The spot is set to spot1 so that a fallback would land somewhere other than the anchors
		// checked below.
		PlayerPrefs.SetString("spot", "spot1");
		Arrive("Karon Palace 4th", "Karon Palace 3rd");
		Near(T("Karon Palace 3rd").position, T("Player/Hero").position);
		Yaw(0, T("Player/Hero"));
		Assert.True(Rig.Get<bgDoorNext>("Device/doorNext").nextBool);

		Arrive("Cristal Village", "Cristal Palace 4th");
		// The anchor can differ from the level left: coming from Cristal Palace 4th the hero
		// stands at the "Cristal Palace 1st" object.
		Near(T("Cristal Palace 1st").position, T("Player/Hero").position);
		Yaw(0, T("Player/Hero"));

		Arrive("Holy Village", "Holy Castle 4th");
		Near(T("Holy Castle 1st").position, T("Player/Hero").position);
		Yaw(180, T("Player/Hero"));

		Arrive("Tower of Death 4th", "Holy Road");
		Near(T("Holy Road").position, T("Player/Hero").position);
		Yaw(0, T("Player/Hero"));
		Assert.Equal("", PlayerPrefs.GetString("preDungeon"));
	}

	[Fact]
	public void StoryBelowTheGateStartsTheCompanionsTalkAndHidesTheControls()
	{
		Rig.NewSave();
		// Each gate holds {level, story value that ends the talk, talk index the companion starts
		// at}.
		foreach (object[] gate in new[] { new object[] { "Wood of Witch", 5, 34 }, new object[] { "Karon Palace 3rd", 9, 70 } })
		{
			// An empty "preDungeon" means no neighbour; one story below the gate starts the talk
			// and keeps the controls hidden.
			Arrive((string)gate[0], "", (int)gate[1] - 1);
			Assert.Equal((int)gate[2], Rig.Get<hrMouse>("Player/Mouse").mouseInt);
			ControlsHidden();

			Arrive((string)gate[0], "", (int)gate[1]);
			Assert.Equal(0, Rig.Get<hrMouse>("Player/Mouse").mouseInt);
			ControlsShown();
		}
	}

	[Fact]
	public void TheCompanionsTalkFollowsTheLanguageAndClosingGivesTheControlsBack()
	{
		Rig.NewSave();
		// Story 0 starts the talk at its first line; the bubble text is compared with the line's
		// array entry, and clicking it moves mouseInt to 2.
		Arrive("Dungeon of Witch 3rd", "Dungeon of Witch 2nd", 0);
		hrMouse mouse = Rig.Get<hrMouse>("Player/Mouse");
		Host.Step();
		GUIControl bubble = Host.Drawn.Single(d => d.style == "talk");
		Assert.Equal("mouseEng[1]", bubble.text);
		Host.Click("mouseEng[1]");
		Assert.Equal(2, mouse.mouseInt);
		Assert.Contains("click", Host.Played(T("Player/Inventory").audio));

		// The language is read while the talk runs, so 1 and 2 switch the clickable lines to the
		// Kor and Jpn entries between clicks.
		PlayerPrefs.SetInt("language", 1);
		Host.Step();
		Host.Click("mouseKor[2]");
		PlayerPrefs.SetInt("language", 2);
		for (int line = 3; line <= 7; line++)
		{
			Host.Step();
			ControlsHidden();
			Host.Click("mouseJpn[" + line + "]");
		}
		Assert.Equal(0, mouse.mouseInt);
		ControlsShown();
		Host.Step();
		Assert.DoesNotContain(Host.Drawn, d => d.style == "talk");
	}

	[Fact]
	public void TheCompanionRunsToTheHeroStandsNearItAndIsPutBesideItFromAfar()
	{
		Rig.NewSave();
		Arrive("Dungeon of Witch 4th", "Dungeon of Witch 3rd");
		Transform hero = T("Player/Hero"), mouse = T("Player/Mouse");
		// Five units of lead make the companion run: it closes under 4.5 units within 0.5 s, then
		// stops between 1 and 1.5 units away facing the hero.
		hero.position = mouse.position + new Vector3(5, 0, 0);
		Host.Run(0.5f);
		Assert.True(mouse.animation.IsPlaying("run"));
		Assert.True(Vector3.Distance(hero.position, mouse.position) < 4.5f);
		Host.Run(3);
		float distance = Vector3.Distance(hero.position, mouse.position);
		Assert.True(distance <= 1.5f && distance > 1f, "distance " + distance);
		Assert.True(Quaternion.Angle(Quaternion.LookRotation(hero.position - mouse.position), mouse.rotation) < 5);
		Vector3 stood = mouse.position;
		Host.Run(0.5f);
		Assert.Equal(stood, mouse.position);
		Assert.True(mouse.animation.IsPlaying("standAni"));

		// Thirty units is far enough that a single step puts the companion next to the hero, at
		// the hero's position plus (0, 0.05, 0.3), instead of running.
		hero.position += new Vector3(30, 0, 0);
		Host.Step();
		Near(hero.position + new Vector3(0, 0.05f, 0.3f), mouse.position, 0.05f);
	}

	[Fact]
	public void OnANewGameTheCompanionWalksItsIntro()
	{
		Rig.NewSave();
		Rig.Load("Dungeon of Witch_4th");
		Transform mouse = T("Player/Mouse");
		Vector3 start = mouse.position;
		// The new-game intro walk: the companion waits through 1.9 s, faces +z and moves 1.1 units
		// by 2.5 s, then returns to its start facing 180 by 5 s.
		Host.Run(1.9f);
		Assert.Equal(start, mouse.position);
		Host.Run(0.6f);
		Yaw(0, mouse);
		Near(start + new Vector3(0, 0, 1.1f), mouse.position, 0.05f);
		Host.Run(2.5f);
		Yaw(180, mouse);
		Near(start, mouse.position, 0.05f);
	}

	[Fact]
	public void LeavingThroughTheMapGoesBackToTheMenu()
	{
		Rig.NewSave();
		Arrive("Wood of Witch", "Dungeon of Witch 1st");
		List<string> loaded = new List<string>();
		// Level loads are recorded by name instead of performed, so the test can see exactly which
		// level was asked for and when.
		Host.OnLevelLoad = loaded.Add;
		Host.Step();
		Host.ClickAt(Host.Drawn.Single(d => d.style == "mapButton").rect.center);
		Host.Step();
		Host.ClickAt(Host.Drawn.Single(d => d.style == "exit").rect.center);
		Host.Step();
		Host.Click("Yes");
		// The menu load is requested between 1.4 s and 1.6 s after "Yes"; by then the Player
		// object is gone and "start" is set to 1.
		Host.Run(1.4f);
		Assert.Empty(loaded);
		Host.Run(0.2f);
		Assert.Equal(new[] { "1mainMenu" }, loaded);
		Assert.Null(GameObject.Find("Player"));
		Assert.Equal(1, PlayerPrefs.GetInt("start"));
	}

	[Fact]
	public void StartAssetPutsTheCompanionAtItsSpotAndJoinsTheCameraToTheHero()
	{
		Rig.NewSave();
		// StartAsset is added through the load callback, then placing the companion, handing the
		// camera to hrAction, and setting camAction's target and symmetry are checked.
		Arrive("Dungeon of Witch 4th", "", 99, level => new GameObject("Asset").AddComponent<StartAsset>());
		Transform hero = T("Player/Hero"), camera = T("Player/Camera");
		Near(new Vector3(0.3544f, -1.082f, 0.0269f), T("Player/Mouse").position);
		Assert.Same(camera, Rig.Get<hrAction>("Player/Hero").cam);
		camAction cam = camera.GetComponent<camAction>();
		Assert.Same(hero, cam.target);
		Assert.Same(T("Player/Hero/symmetry"), cam.symmetry);
		Host.Step();
		// After one step the camera stands 5 units from the hero on the ground plane (x and z
		// only), compared to three decimals.
		Assert.Equal(5f, Vector2.Distance(new Vector2(hero.position.x, hero.position.z), new Vector2(camera.position.x, camera.position.z)), 3);
	}
}
