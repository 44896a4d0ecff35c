// Doors, levers, chests, pickups, spots and village people (issue #9), on the player rig: the hero walks into
// each object's trigger and the player answers its dialog with GUI clicks.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Loads levels on the player rig, adds doors, levers, chests, crates, pickups, heal and teleport
/// spots, and villagers, either through Start's load callback or with Place. Walk then puts the
/// hero on them one frame at a time, and Host.Click answers their dialogs. Progress is kept in
/// PlayerPrefs keys such as "story", "count", "preDungeon", "difficult" and "page" entries; tests
/// set them before loading, or inside the callback, and read them afterwards. Until times level
/// changes through Application.loadedLevelName, and the static fields chest and crate hold what the
/// last Chest or Crate callback made.
/// </summary>
public class DoorTests : World
{
	/// <summary>
	/// Both properties look the object up on every use, since each Start loads a new level.
	/// </summary>
	static Transform Hero { get { return GameObject.Find("Player/Hero").transform; } }
	static SleekInventory Sleek { get { return Rig.Get<SleekInventory>("Player/Inventory"); } }

	// The hero steps onto (or off) an object, one frame.
	static void Walk(Vector3 to)
	{
		Hero.position = to;
		Host.Step();
	}

	static bool Boxed(string part)
	{
		// Matches a substring of any drawn Box, so a long message can be checked one part at a
		// time.
		return Host.Drawn.Any(d => d.kind == "Box" && d.text.Contains(part));
	}

	// A first run's save at this story progress, then the level.
	static void Start(string level, int story, System.Action<string> extra = null, params string[] items)
	{
		// Host.Reset comes before the new save, so each Start, even several in one test, begins
		// from a cleared host; the items are passed on to Rig.Load.
		Host.Reset();
		Rig.NewSave();
		PlayerPrefs.SetInt("story", story);
		Rig.Load(level, extra, items);
		Host.Step();
	}

	// The next door, to Karon Village, and a gatekeeper let out by a bgDoorMid at (20, 0, 20) into the lava beyond it.
	static void Keeper(string level)
	{
		bgDoorNext door = Rig.Get<bgDoorNext>("Device/doorNext");
		door.collider.isTrigger = true;
		// The next door becomes a trigger leading to Karon Village; the doorMid at (20, 0, 20)
		// releases the gatekeeper onto its child point at (20, 0, 30), where the lava trap sits.
		door.nextDungeon = "Karon Village";
		bgDoorMid mid = Place<bgDoorMid>("doorMid", new Vector3(20, 0, 20));
		mid.enemyObject = EnemyTests.Enemy("keeper", 50, 0);
		mid.type = 1;
		mid.child = Rig.New("out", mid.gameObject).transform;
		mid.child.position = new Vector3(20, 0, 30);
		Place<bgTrapPinchos>("lava", new Vector3(20, 0, 30)).hitEffectObj = EnemyTests.Spark();
	}

	// The hero lets the gatekeeper out; it falls in the lava.
	static void KeeperFalls()
	{
		Walk(new Vector3(20, 0, 20));
		// The extra frame lets the released gatekeeper reach the lava.
		Host.Step();
	}

	[Fact]
	public void NextDoorWaitsForTheGatekeeperThenLoadsAfterTheReview()
	{
		Start("Wood of Witch", 5, Keeper);
		Walk(Vector3.zero);
		// At story 5 the door refuses until the gatekeeper falls, and shows no "Yes".
		Assert.True(Boxed("--Karon Village--\n\n..only if you..\n\nDefeat the Gatekeeper~!"));
		Assert.False(Host.Shown("Yes"));

		// The gatekeeper has fallen: the door is open.
		KeeperFalls();
		Walk(Vector3.zero);
		Assert.True(Boxed("Do you want to go to the\n\n--Karon Village--"));
		Host.Click("No");
		Host.Step();
		Assert.False(Host.Shown("Yes"));
		// After "No" the dialog only comes back once the hero has stepped off the door and on
		// again.
		Walk(new Vector3(5, 0, 5));
		Walk(Vector3.zero);
		Host.Click("Yes");
		// After "Yes" and 2.1 s the level is still the Wood: "preDungeon" is written and the
		// review box shows over a full fade.
		Host.Run(2.1f);
		Assert.Equal("Wood of Witch", PlayerPrefs.GetString("preDungeon"));
		Assert.Equal("Wood of Witch", Application.loadedLevelName);
		Assert.True(Boxed("Give us REVIEW?\n--500wipi--"));
		Assert.Equal(1f, Host.Drawn.Single(d => d.text == "fadeOutTexture").color.a);
		int wipi = Sleek.wipi;
		Host.Click("Yes");
		// Accepting the review adds 500 wipi and opens exactly one market link; the load follows
		// within 0.6 s.
		Assert.Equal(wipi + 500, Sleek.wipi);
		Assert.Single(Host.OpenedUrls);
		Assert.StartsWith("market://details?id=", Host.OpenedUrls[0]);
		Host.Run(0.6f);
		Assert.Equal("Karon Village", Application.loadedLevelName);

		// Past the village's story step the door loads it straight away.
		Start("Wood of Witch", 6, Keeper);
		KeeperFalls();
		Walk(Vector3.zero);
		Host.Click("Yes");
		// At story 6 no review is asked, and the load comes about 2 s after "Yes".
		Assert.InRange(Until("Karon Village"), 1.9f, 2.1f);
	}

	// Steps until the level is loaded (its objects not yet started), at most 3 s; the time it took.
	static float Until(string level)
	{
		// 150 steps make the 3 s limit at 0.02 s per frame; the level name is checked after each
		// step, and the time returned is the steps taken times FrameTime.
		for (int i = 1; i <= 150; i++)
		{
			Host.Step();
			if (Application.loadedLevelName == level)
				return i * Host.FrameTime;
		}
		throw new Xunit.Sdk.XunitException(level + " not loaded");
	}

	internal static T Place<T>(string path, Vector3 at) where T : MonoBehaviour
	{
		// Every placed object gets a trigger collider and an audio source; the component is
		// returned through Rig.Blank. It is internal so the enemy tests can place objects too.
		GameObject go = Rig.New(path, null, typeof(Collider), typeof(AudioSource));
		go.collider.isTrigger = true;
		go.transform.position = at;
		return Rig.Blank(go.AddComponent<T>());
	}

	[Fact]
	public void PortalOpensByCountAndLoadsItsLevel()
	{
		// count: the village's own number from its first visit on, again from 10 + it, always at 20, never above.
		foreach (int count in new[] { 0, 10, 21, 1, 11, 20 })
		{
			Host.Reset();
			Rig.NewSave();
			PlayerPrefs.SetInt("story", 6);
			PlayerPrefs.SetInt("count", count);
			Rig.Load("Karon Village", l => Place<bgDoorNext2>("Device/portal", new Vector3(3, 0, 3)).nextDungeon = "Karon Palace 1st");
			Host.Step();
			Walk(new Vector3(3, 0, 3));
			// The portal opens only at counts 1, 11 and 20; 0, 10 and 21 get the "YET" refusal.
			bool open = count == 1 || count == 11 || count == 20;
			Assert.Equal(!open, Boxed("You can`t Goto the\n\n--Karon Palace 1st-- YET."));
			Assert.Equal(open, Boxed("Do you want to go to the\n\n--Karon Palace 1st--"));
		}
		// The loop ends with count 20 loaded, so this "Yes" answers the open portal.
		Host.Click("Yes");
		Assert.InRange(Until("Karon Palace 1st"), 1.9f, 2.1f);
		Assert.Equal("Karon Village", PlayerPrefs.GetString("preDungeon"));
	}

	[Fact]
	public void VillageWarpListsTheVillagesReachedAndLoadsOne()
	{
		Start("Karon Village", 17, l => Place<bgDoorNext3>("Device/warp", new Vector3(3, 0, 3)));
		Walk(new Vector3(3, 0, 3));
		// At story 17 the warp lists Cristal Village and a "???" entry, but not Holy Village;
		// "???" loads nothing.
		Assert.True(Host.Shown("Cristal Village"));
		Assert.True(Host.Shown("???"));
		Assert.False(Host.Shown("Holy Village"));
		Host.Click("???");
		Assert.Equal("Karon Village", Application.loadedLevelName);
		Host.Click("Cristal Village");
		Until("Cristal Village");
		Assert.Equal("Karon Village", PlayerPrefs.GetString("preDungeon"));
	}

	[Fact]
	public void BackDoorAsksForASaveBelowTheStoryGateThenLoads()
	{
		Start("Dungeon of Witch 3rd", 1, l => Place<bgDoorPre>("Device/doorPre", new Vector3(3, 0, 3)).nextDungeon = "Dungeon of Witch 4th");
		Walk(new Vector3(3, 0, 3));
		Assert.True(Boxed("Do you enter the\n\n--Dungeon of Witch 4th--"));
		Host.Click("itemInformEng[24]");
		Host.Step();
		// At story 1 the back door asks for a save first and offers no "No"; raising story to 2
		// lets the same click load.
		Assert.True(Boxed("You can Goto the\n--Dungeon of Witch 4th--\n\n..only if you..\n\nSave in this Dungeon~!"));
		Assert.False(Host.Shown("No"));

		PlayerPrefs.SetInt("story", 2);
		Walk(Vector3.zero);
		Walk(new Vector3(3, 0, 3));
		Host.Click("itemInformEng[24]");
		Until("Dungeon of Witch 4th");

		// From the Wood, in the second rounds, the door leads to the witch's dungeon.
		Start("Wood of Witch", 5, l => Place<bgDoorPre>("Device/doorPre", new Vector3(3, 0, 3)).nextDungeon = "Dungeon of Witch 1st");
		PlayerPrefs.SetInt("count", 4);
		Walk(new Vector3(3, 0, 3));
		Host.Click("itemInformEng[24]");
		// With count 4, the Wood's door named "Dungeon of Witch 1st" loads the level under its
		// underscore name.
		Until("Dungeon of Witch_1st");
		Assert.Equal("Wood of Witch", PlayerPrefs.GetString("preDungeon"));
	}

	// Lever puzzle 1: levers Collider1a/1b (lever 1a carries the top-right icon "lever"), the lever's arm
	// LeverAction1, doors door1a/1b with their lock icons; under Device/respawnPack a monster pack, spent once the
	// hero walks into it, and one the scene keeps asleep.
	static void Levers(string level)
	{
		GameObject levers = Rig.New("Device/Lever", null);
		for (int i = 0; i < 2; i++)
		{
			// Takes "a", then "b", so the levers Collider1a at (4, 0, 4) and Collider1b at (8, 0,
			// 4) both face yaw 30.
			string m = "ab".Substring(i, 1);
			GameObject lever = Rig.New("Collider1" + m, levers, typeof(Collider));
			lever.collider.isTrigger = true;
			lever.transform.position = new Vector3(4 + 4 * i, 0, 4);
			lever.transform.rotation = Quaternion.Euler(0, 30, 0);
			Rig.New("door1" + m + "/lock", levers, typeof(Renderer));
			Rig.New("door1" + m, levers, typeof(Animation));
		}
		Rig.New("Collider1a/lever", levers, typeof(Renderer));
		Rig.New("LeverAction1", levers, typeof(Animation));
		GameObject pack = Rig.New("respawnPack/01a", GameObject.Find("Device"), typeof(Collider));
		pack.collider.isTrigger = true;
		pack.transform.position = new Vector3(20, 0, 20);
		pack.AddComponent<enRespawn>();
		// The second pack starts inactive and must stay so after the lever pull.
		Rig.New("respawnPack/02a", GameObject.Find("Device")).SetActive(false);
		foreach (string m in new[] { "a", "b" })
			Rig.New("Collider1" + m, levers).AddComponent<bgLever>();
		GameObject bt = GameObject.Find("Player/Controls/BtLever");
		// The lever button sits at 80% of the screen width, which the taps hit at 0.8 × 1024.
		bt.transform.position = new Vector3(0.8f, 0.5f, 0);
	}

	static string Tex(string path)
	{
		GameObject go = GameObject.Find(path);
		// A GUI texture's name is used when the object has one, otherwise the main texture of its
		// renderer's material.
		return go.guiTexture != null ? go.guiTexture.texture.name : go.renderer.material.mainTexture.name;
	}

	static bool Playing(string path, string clip)
	{
		return GameObject.Find(path).animation.IsPlaying(clip);
	}

	[Fact]
	public void LeverOpensItsDoorAndClosesThePairedOne()
	{
		Start("Dungeon of Witch 3rd", 2, Levers);
		// Walking into pack 01a spends it (deactivates it), so the lever pull below is seen to
		// reactivate it.
		Walk(new Vector3(20, 0, 20));
		Assert.False(GameObject.Find("Device/respawnPack").transform.Find("01a").gameObject.activeInHierarchy);
		Walk(new Vector3(4, 0, 4));
		Assert.Equal("topRightLever2", Tex("Player/Controls/BtLever/a"));
		// Tapping the lever button spends the lever: the hero turns to yaw 120 and plays
		// "pullLever", door 1a unlocks and door 1b locks.
		Host.Tap(new Vector2(0.8f * 1024, 300));
		Assert.Equal("topRightLever0", Tex("Player/Controls/BtLever/a"));
		Assert.Equal(120f, Hero.eulerAngles.y, 1);
		Assert.True(Playing("Player/Hero", "pullLever"));
		Assert.True(GameObject.Find("Device/respawnPack").transform.Find("01a").gameObject.activeInHierarchy);
		Assert.False(GameObject.Find("Device/respawnPack").transform.Find("02a").gameObject.activeInHierarchy);
		Assert.Equal("doorUnlock", Tex("Device/Lever/door1a/lock"));
		Assert.Equal("doorlock", Tex("Device/Lever/door1b/lock"));
		Assert.Equal("topRightLever2", Tex("Device/Lever/Collider1a/lever"));
		Host.Run(0.7f);
		Assert.True(Playing("Device/Lever/door1a", "open"));
		Assert.True(Playing("Device/Lever/door1b", "close"));
		Assert.True(Playing("Device/Lever/LeverAction1", "open"));

		// The pulled lever is spent; the other one swaps the doors back.
		Walk(new Vector3(6, 0, 6));
		// Back at the spent lever, the button shows icon 0; the paired lever b swaps the doors and
		// locks back.
		Walk(new Vector3(4, 0, 4));
		Assert.Equal("topRightLever0", Tex("Player/Controls/BtLever/a"));
		Walk(new Vector3(6, 0, 6));
		Walk(new Vector3(8, 0, 4));
		Host.Tap(new Vector2(0.8f * 1024, 300));
		Host.Run(0.7f);
		Assert.Equal("topRightLever1", Tex("Device/Lever/Collider1a/lever"));
		Assert.True(Playing("Device/Lever/door1b", "open"));
		Assert.True(Playing("Device/Lever/door1a", "close"));
		Assert.Equal("doorlock", Tex("Device/Lever/door1a/lock"));

		// A cleared level starts with every door open and the levers still.
		Start("Dungeon of Witch 3rd", 3, Levers);
		// At story 3 both doors start open and unlocked, the lever shows icon 3, and the button
		// gets no target lever.
		Assert.True(Playing("Device/Lever/door1a", "open") && Playing("Device/Lever/door1b", "open"));
		Assert.Equal("doorUnlock", Tex("Device/Lever/door1b/lock"));
		Assert.Equal("topRightLever3", Tex("Device/Lever/Collider1a/lever"));
		Walk(new Vector3(4, 0, 4));
		Assert.Null(Rig.Get<guiBtLever>("Player/Controls/BtLever").targetLever);
	}

	/// <summary>
	/// Set by the Chest callback so the test can read and replace the chest's contents.
	/// </summary>
	static bgChest chest;

	static void Chest(string level)
	{
		GameObject go = Rig.New("chest3", null, typeof(Animation));
		go.transform.position = new Vector3(3, 0, 3);
		chest = go.AddComponent<bgChest>();
	}

	static int Bag()
	{
		// Counts only the items on the first inventory page.
		return Sleek.Pages[0].GetAllItems().Count;
	}

	[Fact]
	public void ChestOpensNearbyAndGivesCoinsHeartsAndItems()
	{
		Start("Dungeon of Witch 3rd", 2, Chest, "bunnyHat:hat");
		Assert.DoesNotContain(Host.Drawn, d => d.style == "chest");
		// The chest opens with the hero 0.9 units away and closes again at 1.2.
		Walk(new Vector3(3, 0, 3.9f));
		Assert.Contains(Host.Drawn, d => d.style == "chest");
		Assert.Equal(4, Host.Drawn.Count(d => d.kind == "Button" && (d.text == "wipi3" || d.text == "heart3")));
		Assert.True(chest.animation.IsPlaying("open"));
		Walk(new Vector3(3, 0, 4.2f));
		Assert.DoesNotContain(Host.Drawn, d => d.style == "chest");
		Assert.True(chest.animation.IsPlaying("close"));

		chest.chest = new[] { "wipi3", "heart7", "bunnyHat", "heart0" };
		Walk(new Vector3(3, 0, 3));
		int wipi = Sleek.wipi, bag = Bag();
		Host.Click("wipi3");
		// "wipi3" adds 7 or 8 wipi, and "heart7" fills hpInField up to hp.
		Assert.InRange(Sleek.wipi - wipi, 7, 8);
		Sleek.hpInField = Sleek.hp - 2;
		Host.Click("heart7");
		Assert.Equal(Sleek.hp, Sleek.hpInField);
		Host.Click("heart0");
		Host.Click("bunnyHat");
		// Taken slots become "emptyItem"; "heart0" stays in its slot after its click.
		Assert.Equal(new[] { "emptyItem", "emptyItem", "emptyItem", "heart0" }, chest.chest);
		Assert.Equal(bag + 1, Bag());

		// A full bag leaves the item in the chest.
		Start("Dungeon of Witch 3rd", 2, l =>
		{
			// All 25 page slots are filled before the level loads, so the bag is full and the hat
			// stays in the chest.
			for (int i = 0; i < 25; i++)
				PlayerPrefs.SetString("page" + i, "wizadCloth");
			Chest(l);
		}, "bunnyHat:hat");
		chest.chest = new[] { "bunnyHat", "emptyItem", "emptyItem", "emptyItem" };
		Walk(new Vector3(3, 0, 3));
		Host.Click("bunnyHat");
		Assert.Equal("bunnyHat", chest.chest[0]);
		Assert.Equal(25, Bag());
	}

	internal static GameObject Pickup(string name)
	{
		GameObject go = new GameObject(name);
		go.AddComponent<Rigidbody>();
		go.AddComponent<bgFielditem>();
		return go;
	}

	static bgBreak crate;

	// A crate whose fragments prefab has two pieces; the heart it drops.
	static void Crate(string level)
	{
		GameObject pieces = new GameObject("pieces");
		pieces.AddComponent<bgBreakRespawn>();
		Rig.New("piece1", pieces);
		Rig.New("piece2", pieces);
		// Only the heart is registered under a path, "fielditem/heart2"; the fragments prefab is
		// registered with none.
		Host.Asset("fielditem/heart2", Pickup("heart2"));
		GameObject go = Rig.New("crate2", null, typeof(Collider));
		go.transform.position = new Vector3(3, 0, 3);
		go.transform.localScale = new Vector3(2, 2, 2);
		crate = go.AddComponent<bgBreak>();
		crate.fragments = Host.Asset(null, pieces).transform;
	}

	[Fact]
	public void BrokenCrateShattersAndDropsAHeartTakenNearby()
	{
		Start("Dungeon of Witch 3rd", 2, Crate);
		// A single hit removes the crate at once and leaves the pieces with its position (3, 0, 3)
		// and scale 2.
		crate.hit();
		Assert.Null(GameObject.Find("crate2"));
		Transform pieces = GameObject.Find("pieces(Clone)").transform, heart = GameObject.Find("heart2").transform;
		Assert.Equal(new Vector3(3, 0, 3), pieces.position);
		Assert.Equal(new Vector3(2, 2, 2), pieces.localScale);
		Assert.Equal(0.03f, heart.position.y, 3);
		Host.Step(5);
		// The dropped heart starts at height 0.03 and is above 0.5 within five steps; each piece
		// gains a rigidbody and a collider.
		Assert.True(heart.position.y > 0.5f);
		Assert.True(pieces.Find("piece1").rigidbody != null && pieces.Find("piece2").collider != null);

		Sleek.hpInField = Sleek.hp - 5;
		Walk(new Vector3(3.6f, 0, 3));
		Assert.NotNull(GameObject.Find("heart2"));
		// The heart is taken at 0.4 units but not at 0.6, and it restores 2 hp.
		Walk(new Vector3(3.4f, 0, 3));
		Assert.Equal(Sleek.hp - 2, Sleek.hpInField);
		Assert.Null(GameObject.Find("heart2"));

		// The pieces fall, lose their bodies at 2.5 s, sink, and are gone at 8 s.
		Host.Run(2.5f);
		Transform piece = pieces.Find("piece1");
		Assert.True(piece.position.y < 0 && piece.rigidbody == null && piece.collider == null);
		float y = piece.position.y;
		Host.Run(1);
		// After losing their bodies, the pieces sink about 0.5 units per second.
		Assert.InRange(piece.position.y, y - 0.52f, y - 0.48f);
		Host.Run(4.5f);
		Assert.Null(GameObject.Find("pieces(Clone)"));
	}

	[Fact]
	public void PickupsGiveCoinsByDifficultyAndItemsAndVanishAfter20Seconds()
	{
		Start("Dungeon of Witch 3rd", 2, null, "bunnyHat:hat");
		// At difficulty 2, a "wipi0" pickup gives 5, 7, 10 or 12 wipi.
		PlayerPrefs.SetInt("difficult", 2);
		Pickup("wipi0").transform.position = new Vector3(3, 0, 3);
		Pickup("bunnyHat").transform.position = new Vector3(6, 0, 3);
		Pickup("heart0").transform.position = new Vector3(9, 0, 3);
		Host.Step();
		int wipi = Sleek.wipi, bag = Bag();
		Walk(new Vector3(3, 0, 3));
		Assert.Contains(Sleek.wipi - wipi, new[] { 5, 7, 10, 12 });
		Walk(new Vector3(6, 0, 3));
		Assert.Equal(bag + 1, Bag());
		Assert.Null(GameObject.Find("wipi0"));
		Assert.Null(GameObject.Find("bunnyHat"));
		// Untaken pickups are still there just before 20 s and are gone at 20 s.
		Host.Run(19.8f);
		Assert.NotNull(GameObject.Find("heart0"));
		Host.Run(0.2f);
		Assert.Null(GameObject.Find("heart0"));
	}

	static void Spots(string level)
	{
		// The heal spot's particle ring is its child; the two pads point at each other.
		GameObject ring = Rig.New("Ring3", Place<bgSpotHp>("spotHp", new Vector3(3, 0, 3)).gameObject, typeof(ParticleEmitter), typeof(ParticleAnimator));
		bgSpotMv a = Place<bgSpotMv>("padA", new Vector3(10, 0, 10)), b = Place<bgSpotMv>("padB", new Vector3(20, 0, 10));
		a.movePosition = b.transform;
		b.movePosition = a.transform;
	}

	[Fact]
	public void HealingSpotFillsHpAndGoesAway()
	{
		Start("Dungeon of Witch 3rd", 2, Spots);
		ParticleEmitter ring = GameObject.Find("spotHp/Ring3").GetComponent<ParticleEmitter>();
		// The ring emits only while the heal dialog is open; "No" stops it and leaves hp as it
		// was.
		Assert.False(ring.emit);
		Sleek.hpInField = 1;
		Walk(new Vector3(3.3f, 0, 3));
		Assert.True(Boxed("Recover all your HP.\n\nRecover now?"));
		Assert.True(ring.emit);
		Host.Click("No");
		Host.Step();
		Assert.False(Host.Shown("Yes"));
		Assert.False(ring.emit);
		Assert.Equal(1, Sleek.hpInField);

		Walk(Vector3.zero);
		// "Yes" needs a fresh entry into the spot; it fills hp, and the spot is gone within 0.4 s.
		Walk(new Vector3(3.3f, 0, 3));
		Host.Click("Yes");
		Assert.Equal(Sleek.hp, Sleek.hpInField);
		Host.Run(0.4f);
		Assert.Null(GameObject.Find("spotHp"));
	}

	[Fact]
	public void TeleportPadMovesTheHeroToItsPairWithoutBouncingBack()
	{
		Start("Dungeon of Witch 3rd", 2, Spots);
		Walk(new Vector3(10, 0, 10));
		// A pad sends the hero within 0.45 s; standing on the pad it arrived at does not send it
		// back until it steps off and on again.
		Host.Run(0.45f);
		Assert.Equal(new Vector3(20, 0, 10), Hero.position);
		Host.Run(1);
		Assert.Equal(new Vector3(20, 0, 10), Hero.position);
		Walk(new Vector3(15, 0, 10));
		Walk(new Vector3(20, 0, 10));
		Host.Run(0.45f);
		Assert.Equal(new Vector3(10, 0, 10), Hero.position);
	}

	static enNpc Npc(string name)
	{
		enNpc npc = Place<enNpc>(name, new Vector3(3, 0, 3));
		// The 4 × 2 × 4 trigger reaches 2 units to each side of the villager, so the hero's
		// half-unit offset in Near falls inside it.
		npc.collider.size = new Vector3(4, 2, 4);
		npc.talkEng1 = name + " hello";
		npc.talkEng2 = name + " again";
		return npc;
	}

	// The speaker stands 6 units before the camera (the rig's camera does not follow the hero); the hero nears.
	static void Near(string name)
	{
		Transform cam = Camera.main.transform, npc = GameObject.Find(name).transform;
		// Only the camera's horizontal forward is used, so the villager stands on the ground
		// whatever the camera's pitch.
		npc.position = new Vector3(cam.position.x + cam.forward.x * 6, 0, cam.position.z + cam.forward.z * 6);
		Walk(npc.position + new Vector3(0.5f, 0, 0.5f));
	}

	[Fact]
	public void VillagerTalksAgainFromTheSecondVisit()
	{
		// count: Karon Village's second visit is from 1 on, again from 11; at 20 a goblin line.
		foreach (int count in new[] { 0, 1, 10, 11, 20 })
		{
			Start("Karon Village", 6, l => { PlayerPrefs.SetInt("count", count); Npc("villager"); });
			Assert.DoesNotContain(Host.Drawn, d => d.style == "talk");
			Near("villager");
			string said = Host.Drawn.Single(d => d.style == "talk").text;
			if (count == 20)
				Assert.Matches(@"^goblEng\[6[5-9]\]$", said);
			else
				Assert.Equal(count == 1 || count == 11 ? "villager again" : "villager hello", said);
			// Leaving the trigger removes the bubble.
			Walk(new Vector3(-10, 0, -10));
			Assert.DoesNotContain(Host.Drawn, d => d.style == "talk");
		}
	}

	[Fact]
	public void MerchantOpensItsShop()
	{
		Start("Cristal Village", 17, l => Npc("merArmorer"));
		Near("merArmorer");
		Assert.True(Host.Shown("finger"));
		Host.Click("merArmorer hello");
		// Clicking the armorer's line in Cristal Village selects its shop and sets
		// guiBtAction.gameStop; the bubble is gone the next frame.
		Assert.Equal(SleekInventory.npc.CristalClo, Sleek.selectNpc);
		Assert.True(guiBtAction.gameStop);
		Host.Step();
		Assert.False(Host.Shown("merArmorer hello"));
	}

	[Fact]
	public void PoiResetsSkillPointsFor5000Wipi()
	{
		Start("Karon Village", 6, l => Npc("merPoi"));
		Sleek.wipi = 4999;
		Sleek.skillPoint = 1;
		Sleek.strength = 2;
		Sleek.vitality = 1;
		Near("merPoi");
		Host.Click("merPoi hello");
		// The dialog stops time: timeScale is 0 until it closes.
		Assert.Equal(0, Time.timeScale);
		Assert.True(Boxed("Do you restore All Skill Point?\n\n--Cost : 5000--"));
		// The offer shows the points after a reset: 1 free + 2 strength + 1 vitality = 4.
		Assert.True(Boxed("Skill Point: 1 -> 4"));
		Host.Click("YES");
		Host.Step();
		// 4999 is one short of the 5000 cost, so the wipi are unchanged and "OK" restores
		// timeScale 1.
		Assert.True(Boxed("You don`t have ENOUGH wipi!"));
		Host.Click("OK");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(4999, Sleek.wipi);

		Sleek.wipi = 6000;
		Host.Click("merPoi hello");
		Host.Click("YES");
		// With 6000 the reset costs 5000, leaving 1000, and moves strength and vitality back into
		// 4 free points.
		Assert.Equal(1000, Sleek.wipi);
		Assert.Equal(4, Sleek.skillPoint);
		Assert.Equal(0, Sleek.strength + Sleek.vitality);
		Assert.Equal(1, Time.timeScale);
		Host.Step();
		Assert.False(Host.Shown("YES"));

		Sleek.wipi = 5000;
		Host.Click("merPoi hello");
		Host.Click("YES");
		Host.Step();
		// With no strength or vitality spent, even 5000 wipi gets the "no Skill Point" refusal and
		// nothing is charged.
		Assert.True(Boxed("You don`t have the Skill Point!"));
		Assert.Equal(5000, Sleek.wipi);
	}
}
