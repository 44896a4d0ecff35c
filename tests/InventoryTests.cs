// The inventory (SleekInventory on "Player/Inventory"): HUD, bag and equipment, equip by drag, shops, upgrade,
// loot, experience, the hero carried to the next level, quit dialog and tutorial talk, other page generators;
// stats screen; map.
using System;
using System.Linq;
using SleekInventorySystem;
using UnityEngine;
using Xunit;

/// <summary>
/// Tests of the inventory and its screens in Karon Village, or of extra bags built beside it. Each
/// test sets prefs first, loads, then clicks, drags and checks the bag through Bag().
/// </summary>
public class InventoryTests : World
{
	/// <summary>
	/// The inventory of the latest Load. The generator test points it at each new bag so Bag()
	/// reads that bag.
	/// </summary>
	SleekInventory sleek;

	public InventoryTests()
	{
		Rig.NewSave();
		// Bag slot 0 starts saved as "empty"; tests that want an item there overwrite it before
		// Load.
		PlayerPrefs.SetString("page0", "empty");
	}

	static string I(int i)
	{
		// The key of entry i of the item-inform texts. Drawn labels and texts are matched against
		// it, and buttons are clicked by it.
		return "itemInformEng[" + i + "]";
	}

	// Saved bag slots "page<n>" from..to hold this item.
	static void Pages(int from, int to, string item)
	{
		for (int i = from; i <= to; i++)
			PlayerPrefs.SetString("page" + i, item);
	}

	// Karon Village with these item definitions; each item has a dress prefab (a skinned child named like it).
	void Load(Action<string> extra, params string[] items)
	{
		foreach (string d in items)
		{
			// The name is cut at the first ':', so "swd1a:weapon:sword" gives "swd1a". One prefab
			// is registered under both cloth/ and weapon/.
			string n = d.Split(':')[0];
			GameObject dress = new GameObject(n);
			Rig.New(n, dress, typeof(SkinnedMeshRenderer));
			Host.Asset("cloth/" + n, dress);
			Host.Asset("weapon/" + n, dress);
		}
		PlayerPrefs.SetInt("story", 6);	// past Karon Village's story gate: no companion talk
		// extra, if given, sets up the level by name, as in the portal test, which acts only for
		// Karon Village.
		Rig.Load("Karon Village", extra, items);
		sleek = Rig.Get<SleekInventory>("Player/Inventory");
	}

	// The action button pauses the game and opens the bag.
	static void OpenBag()
	{
		Transform bt = GameObject.Find("Player/Controls/BtAction").transform;
		// The action button is moved and scaled to a known place, then touched there without
		// moving.
		bt.position = new Vector3(0.9f, 0.1f, 0);
		bt.localScale = new Vector3(0.06f, 0.06f, 1);
		Drag(new Vector2(922, 60), new Vector2(922, 60));
	}

	static void Drag(Vector2 from, Vector2 to)
	{
		Host.Touch(0, from);
		Host.Step();
		Host.MoveTouch(0, to);
		Host.Step();
		Host.Release(0);
		Host.Step();
	}

	// A bag slot of the page shown, in touch coordinates.
	static Vector2 Slot(int x, int y)
	{
		// Slot backgrounds are taken in drawn order at index x * 5 + y, so Slot(4, 4) is the 25th
		// and last. GUI rects count y from the top and touches from the bottom, hence the flip.
		Vector2 c = Host.Drawn.Where(d => d.style == "inventory_slot_background").ElementAt(x * 5 + y).rect.center;
		return new Vector2(c.x, Screen.height - c.y);
	}

	static Vector2 Hero()
	{
		// The hero's screen point, where an item is dropped to wear it.
		return Camera.main.WorldToScreenPoint(GameObject.Find("Player/Hero").transform.position);
	}

	// The bag's items as "<page><x><y>:<icon>".
	string Bag()
	{
		// An entry "044:wiclo1" is page 0, x 4, y 4.
		return string.Join(" ", sleek.GetAllItems().Select(kv => { InventorySlotID id = (InventorySlotID)kv.Key;
			return "" + id.PageId + id.GridIdX + id.GridIdY + ":" + ((ImageItem)kv.Value).Icon.name; }));
	}

	static bool Says(string text)
	{
		return Host.Drawn.Any(d => d.text.Contains(text));
	}

	[Fact]
	public void HudShowsWipiHeartsLevelDifficultyXpBuffsAndFullSet()
	{
		PlayerPrefs.SetInt("difficult", 0);
		PlayerPrefs.SetInt("count", 12);
		string[] set = { "wihai:hair", "wimak:makeup", "witat:tatoo", "wipen:pendant", "wihat:hat", "wiclo:cloth", "wiglo:glove", "wisho:shoes" };
		foreach (string d in set)
			PlayerPrefs.SetString(d.Split(':')[1], d.Split(':')[0]);
		PlayerPrefs.SetString("weapon", "stf1a");
		Load(null, set.Concat(new[] { "stf1a:weapon:staff" }).ToArray());
		sleek.hpInField = 5;
		sleek.xp = 75;
		sleek.s2Time = 5;
		sleek.c4Time = 3;
		Host.Step();

		// Expected: the 500 wipi, level 1, the difficulty-0 name and, for all eight pieces worn,
		// the set's name and defense2 of 50.
		Assert.True(Host.Shown("500") && Host.Shown("LV 1" + I(19)) && Host.Shown("Heaven  "));
		// hpInField 5 should be drawn as 2 full hearts, 1 half and 7 empty.
		Assert.Equal(new[] { 2, 1, 7 }, new[] { "heart", "heartHalf", "heartBase" }.Select(t => Host.Drawn.Count(d => d.text == t)));
		Assert.Equal(36, Host.Drawn.Single(d => d.text == "xpLine").rect.width, 0);
		// s2Time and c4Time each show as a running buff; no attack buff runs, so none shows.
		Assert.True(Host.Shown("speed x1.7") && Host.Shown("critical+39%") && !Host.Shown("attack x1.5"));
		Assert.True(Host.Shown("Graiai the Wicked Witch"));
		Assert.Equal(50, sleek.defense2);
	}

	[Fact]
	public void ActionButtonOpensEquipmentStatsAndBagWhoseTabsSwitchPages()
	{
		// Slot 0 shows on the first bag tab; slot 25 appears only after switching to Bag2.
		PlayerPrefs.SetString("page0", "wiclo1");
		PlayerPrefs.SetString("page25", "swd1a");
		Load(null, "wiclo1:cloth", "swd1a:weapon:sword");
		Assert.False(Host.Shown("emptyCloth"));
		OpenBag();

		Assert.True(guiBtAction.gameStop);
		string[] equipment = { "emptyWeapon", "emptyHat", "emptyCloth", "emptyGlove", "emptyShoes", "emptyHair", "emptyMakeup", "emptyTatoo", "emptyPendant" };
		// Nine empty equipment places, and three empty skill buttons drawn as Buttons.
		Assert.True(equipment.All(Host.Shown) && Host.Drawn.Count(d => d.text == "emptySkill" && d.kind == "Button") == 3);
		Assert.True(Host.Shown(I(11) + ":") && Host.Shown("100%") && Host.Shown(I(13)));
		Assert.Equal(25, Host.Drawn.Count(d => d.style == "inventory_slot_background"));
		Assert.True(Host.Shown("wiclo1") && !Host.Shown("swd1a"));
		Host.Click("Bag2");
		Host.Step();
		Assert.True(Host.Shown("swd1a") && !Host.Shown("wiclo1"));
	}

	[Fact]
	public void DraggingOntoTheHeroWearsItSwapsTheWornOneAndSkillsAskTheirSlot()
	{
		PlayerPrefs.SetString("page0", "wiclo1");
		PlayerPrefs.SetString("page1", "wiclo2");
		PlayerPrefs.SetString("page50", "skilswd11");
		Load(null, "wiclo1:cloth", "wiclo2:cloth", "skilswd11:skill");
		// Defense values are set on the loaded item table, after Load.
		sleek.item["wiclo1"].defense = 3;
		sleek.item["wiclo2"].defense = 5;
		Transform hero = GameObject.Find("Player/Hero").transform;
		OpenBag();

		// Wearing wiclo1 takes it out of the bag, leaving wiclo2 at 010 and the skill at 200, and
		// gives defense 3.
		Drag(Slot(0, 0), Hero());
		Assert.NotNull(hero.Find("wiclo1"));
		Assert.Equal("wiclo", hero.Find("body").renderer.materials[0].mainTexture.name);
		Assert.Equal("010:wiclo2 200:skilswd11", Bag());
		Assert.Equal(3, sleek.defense);

		// Wearing wiclo2 swaps: wiclo1 comes back to 010 and defense becomes 5.
		Drag(Slot(1, 0), Hero());
		Assert.True(hero.Find("wiclo2") != null && hero.Find("wiclo1") == null);
		Assert.Equal("010:wiclo1 200:skilswd11", Bag());
		Assert.Equal(5, sleek.defense);

		Host.Click("Bag3");
		Host.Step();
		// A skill dropped on the hero asks for A, B or C. Choosing B sets that button's texture
		// and takes the skill out of the bag.
		Drag(Slot(0, 0), Hero());
		Assert.True(Says(I(55)) && Host.Shown("A") && Host.Shown("C"));
		Host.Click("B");
		Assert.Equal("skilswd11", sleek.bButton.texture.name);
		Assert.Equal("010:wiclo1", Bag());
	}

	[Fact]
	public void UnequipAndThrowAwayGoThroughTheirConfirmsAndAFullBagSaysSo()
	{
		PlayerPrefs.SetString("cloth", "wiclo1");
		// Slots 0 to 24 fill page 0 completely.
		Pages(0, 24, "wiclo2");
		Load(null, "wiclo1:cloth", "wiclo2:cloth");
		Transform hero = GameObject.Find("Player/Hero").transform;
		OpenBag();
		Host.Click("wiclo1");
		Host.Click(I(46));
		Assert.True(Says(I(56)));
		// With page 0 full, confirming the unequip shows I(51) and wiclo1 stays worn.
		Host.Click(I(24));
		Host.Step();
		Assert.True(Says(I(51)) && hero.Find("wiclo1") != null);
		Host.Click("OK");

		// Throwing away the last slot's item, through I(45) and its confirm, leaves 24 items and
		// frees 044.
		Drag(Slot(4, 4), Slot(4, 4));
		Host.Click(I(45));
		Assert.True(Says(I(54)));
		Host.Click(I(24));
		Assert.Equal(24, sleek.GetAllItems().Count);

		// The same unequip now goes into the freed 044, and the body texture returns to "empty".
		Host.Click("wiclo1");
		Host.Click(I(46));
		Host.Click(I(24));
		Host.Step();
		Assert.Contains("044:wiclo1", Bag());
		Assert.True(hero.Find("wiclo1") == null && Host.Shown("emptyCloth"));
		Assert.Equal("empty", hero.Find("body").renderer.materials[0].mainTexture.name);
	}

	[Fact]
	public void ShopSellsIntoTheFirstFreeSlotRefusesWithoutWipiOrRoomOrOwnedSkillAndBuysBack()
	{
		PlayerPrefs.SetString("skill1string", "skilswd11");
		// Slots 75 to 99 fill the pendants' page.
		Pages(75, 99, "wipen1");
		Load(null, "wiclo2:cloth", "wihat1:hat", "skilswd11:skill", "wipen1:pendant", "wipen2:pendant");
		sleek.item["wiclo2"].price = 120;
		sleek.item["wiclo2"].defense = 5;
		sleek.item["wihat1"].price = 1000;
		sleek.item["skilswd11"].price = 50;
		sleek.item["wipen2"].price = 10;
		sleek.selectNpc = SleekInventory.npc.karonCom;
		sleek.karonCom.AddRange(new[] { "wiclo2", "wihat1", "skilswd11", "wipen2" });
		OpenBag();

		// Buying wiclo2: 500 - 120 = 380 wipi. It goes to 000, the first free slot, and leaves the
		// shop's stock.
		Host.Click("wiclo2");
		Assert.True(Host.Shown("120" + I(21)) && Host.Shown(I(11) + " +5"));
		Host.Click(I(43));
		Assert.True(Says(I(50)));
		Host.Click(I(24));
		Assert.Equal(380, sleek.wipi);
		Assert.StartsWith("000:wiclo2 300:", Bag());
		Assert.DoesNotContain("wiclo2", sleek.karonCom);
		Host.Step();

		// Refused in turn: wihat1 costs 1000, more than 380; skilswd11 is already on button A;
		// wipen2's page is full. Each keeps wipi and stock unchanged.
		foreach (string[] refused in new[] { new[] { "wihat1", I(52) }, new[] { "skilswd11", I(49) }, new[] { "wipen2", I(51) } })
		{
			Host.Click(refused[0]);
			Host.Click(I(43));
			Host.Click(I(24));
			Host.Step();
			Assert.True(Says(refused[1]), refused[0]);
			Assert.Equal(380, sleek.wipi);
			Assert.Contains(refused[0], sleek.karonCom);
			Host.Click("OK");
		}

		Host.Click("Bag1");
		Host.Step();
		// Selling wiclo2 back brings 60, half its 120: 380 + 60 = 440. It returns to the stock.
		Drag(Slot(0, 0), Slot(0, 0));
		Host.Click(I(44));
		Assert.True(Says(I(53)));
		Host.Click(I(24));
		Assert.Equal(440, sleek.wipi);
		Assert.Contains("wiclo2", sleek.karonCom);
		Assert.DoesNotContain("wiclo2", Bag());
	}

	[Fact]
	public void UpgradeTakesTwoIngredientsInTheBoxYesCombinesNoGivesBack()
	{
		PlayerPrefs.SetString("page0", "wiclo1");
		PlayerPrefs.SetString("page1", "wiclo2");
		Load(null, "wiclo1:cloth", "wiclo2:cloth", "wiclo3:cloth");
		sleek.item["wiclo3"].addition1 = "wiclo1";
		sleek.item["wiclo3"].addition2 = "wiclo2";
		sleek.item["wiclo3"].price = 100;
		sleek.selectNpc = SleekInventory.npc.karonCom;
		sleek.karonCom.Add("wiclo3");
		OpenBag();
		Vector2 box = new Vector2(512, 300);

		Host.Click("wiclo3");
		Host.Click(I(43));
		Host.Click(I(24));
		Host.Step();
		// Buying wiclo3 opens the upgrade with I(39) and two I(40) ingredient places.
		Assert.True(Says(I(39)) && Host.Drawn.Count(d => d.text == I(40)) == 2);
		Drag(Slot(0, 0), box);
		Assert.True(Host.Shown("wiclo1") && Bag() == "010:wiclo2");
		// No gives a lone ingredient back to its slot and takes no wipi.
		Host.Click(I(25));
		Assert.Equal("000:wiclo1 010:wiclo2", Bag());
		Assert.Equal(500, sleek.wipi);

		Host.Click("wiclo3");
		Host.Click(I(43));
		Host.Click(I(24));
		// With both ingredients in the box, Yes makes wiclo3 for its 100: 500 - 100 = 400. The
		// stock is left empty.
		Drag(Slot(1, 0), box);
		Drag(Slot(0, 0), box);
		Assert.Equal("", Bag());
		Host.Click(I(24));
		Assert.Equal("000:wiclo3", Bag());
		Assert.Equal(400, sleek.wipi);
		Assert.Empty(sleek.karonCom);
	}

	[Fact]
	public void LootGoesToTheFirstFreeSlotOfItsPageUntilItIsFull()
	{
		// Slots 25 to 48 fill page 1 except 144.
		Pages(25, 48, "swd1a");
		Load(null, "swd1a:weapon:sword", "swd1b:weapon:sword", "skilgun11:skill");
		// ChestItemGet returns true when the item is stored: the skill goes to page 2, swd1b to
		// 144. A second swd1b finds page 1 full and gets false.
		Assert.True(sleek.ChestItemGet("skilgun11"));
		Assert.True(sleek.ChestItemGet("swd1b"));
		Assert.False(sleek.ChestItemGet("swd1b"));
		Assert.EndsWith("143:swd1a 144:swd1b 200:skilgun11", Bag());
	}

	[Fact]
	public void TheNextLevelHasTheHeroAsHeLeftThroughThePortal()
	{
		PlayerPrefs.SetString("page0", "wiclo1");
		PlayerPrefs.SetString("page1", "wiclo2");
		PlayerPrefs.SetInt("count", 1);	// Karon Village's portal is open
		// The lava's hit effect.
		GameObject spark = Host.Asset(null, Rig.New("spark", null, typeof(Renderer), typeof(ParticleEmitter)));
		Load(level =>
		{
			if (level != "Karon Village")
				return;
			// Portal at (3, 0, 3), pickups at (6, 0, 3) and (9, 0, 3), and the imp in the lava at
			// (20, 0, 20) with 10 hp and 200 xp.
			DoorTests.Place<bgDoorNext2>("portal", new Vector3(3, 0, 3)).nextDungeon = "Karon Palace 1st";
			DoorTests.Pickup("bugl02").transform.position = new Vector3(6, 0, 3);
			DoorTests.Pickup("wipi0").transform.position = new Vector3(9, 0, 3);
			Rig.Blank(GameObject.Find("Player/Camera").AddComponent<camStats>());
			DoorTests.Place<bgTrapPinchos>("lava", new Vector3(20, 0, 20)).hitEffectObj = spark;
			GameObject imp = Rig.New("imp", null, typeof(CharacterController));
			imp.transform.position = new Vector3(20, 0, 20);
			enAi ai = imp.AddComponent<enAi>();
			ai.hpMax = 10;
			ai.xp = 200;
		}, "wiclo1:cloth", "wiclo2:cloth", "bugl02:glove");
		Transform hero = GameObject.Find("Player/Hero").transform;
		Vector3 spawn = hero.position;

		// the imp dies in the lava: level 2, and a skill point spent on vitality
		Host.Click("Vitality");
		Host.Click("Yes");
		Host.Click("EXIT");
		// The hero is set onto each pickup in turn, with a step to collect it.
		hero.position = new Vector3(6, 0, 3);
		Host.Step();
		hero.position = new Vector3(9, 0, 3);
		Host.Step();
		hero.position = spawn;
		OpenBag();
		Assert.Equal("000:wiclo1 010:wiclo2 020:bugl02", Bag());
		// Wear bugl02, throw away wiclo1, then move wiclo2 to slot (3, 2), giving "032".
		Drag(Slot(2, 0), Hero());
		Drag(Slot(0, 0), Slot(0, 0));
		Host.Click(I(45));
		Host.Click(I(24));
		Drag(Slot(1, 0), Slot(3, 2));
		Assert.Equal("032:wiclo2", Bag());
		Host.Click(I(13));
		// Saved before the portal: level 2, xp 50 (200 - 150), 2 skill points after the one spent,
		// vitality 1. The wipi value is checked only for carrying over.
		int[] left = { sleek.wipi, sleek.lv, sleek.xp, sleek.skillPoint, sleek.vitality };
		Assert.Equal(new[] { 2, 50, 2, 1 }, left.Skip(1));

		hero.position = new Vector3(3, 0, 3);
		Host.Step();
		// Stepping on the portal asks for Yes; the next level has loaded 2.1 seconds later.
		Host.Click("Yes");
		Host.Run(2.1f);
		Assert.Equal("Karon Palace 1st", Application.loadedLevelName);
		// The new level has its own inventory object, so it is looked up again.
		sleek = Rig.Get<SleekInventory>("Player/Inventory");
		Assert.Equal("032:wiclo2", Bag());
		Assert.NotNull(GameObject.Find("Player/Hero").transform.Find("bugl02"));
		Assert.Equal(left, new[] { sleek.wipi, sleek.lv, sleek.xp, sleek.skillPoint, sleek.vitality });
	}

	[Fact]
	public void ExperienceLevelsUpAndEquippedSkillsGainMastery()
	{
		PlayerPrefs.SetString("skill1string", "skilswd11");
		PlayerPrefs.SetInt("skilswd1", 499990);
		Load(null, "skilswd11:skill", "skilswd12:skill");
		// 100 xp: mastery 499990 + 100 = 500090 is saved under skilswd1f, and button A's skill
		// grows to skilswd12.
		sleek.Skillxp(100);
		Assert.Equal(new[] { 1, 100, 150 }, new[] { sleek.lv, sleek.xp, sleek.nextXp });
		Assert.Equal(500090, PlayerPrefs.GetInt("skilswd1f"));
		Assert.Equal("skilswd12", sleek.aButton.texture.name);
		Host.Step();
		Assert.True(Says(I(48)) && Says("skilswd12 : skilswd12 inform"));
		Host.Click("OK");
		// OK on the growth message sets the time scale back to 1.
		Assert.Equal(1, Time.timeScale);

		// 200 xp in all passes 150: level 2 with 50 left, next 1050, 3 skill points, and the stats
		// screen opens with time stopped.
		sleek.Skillxp(100);
		Assert.Equal(new[] { 2, 50, 1050, 3 }, new[] { sleek.lv, sleek.xp, sleek.nextXp, sleek.skillPoint });
		Assert.True(camStats.statsBool && Time.timeScale == 0);
	}

	[Fact]
	public void QuitDialogYesQuitsNoResumes()
	{
		// With effect at 0, the dialog's clicks play no "click" sound.
		PlayerPrefs.SetInt("effect", 0);
		Load(null);
		Host.Key("escape", true);
		Host.Step();
		Host.Key("escape", false);
		Assert.True(Says(I(131)) && Time.timeScale == 0);
		Host.Click(I(25));
		Host.Step();
		Assert.True(!Says(I(131)) && Time.timeScale == 1 && !Host.QuitCalled);
		Host.Key("escape", true);
		Host.Step();
		Host.Click(I(24));
		Assert.True(Host.QuitCalled);
		Assert.DoesNotContain("click", Host.Played(sleek.audio));
	}

	[Fact]
	public void TutorialTalkStepsAdvanceOnTheirClicks()
	{
		Load(null);
		// initiate 1 shows the first talk; I(42) moves it to 2. Each mouseEng[i] click sets
		// mouseTalk to i + 1.
		SleekInventory.initiate = 1;
		Host.Step();
		Host.Click(I(42));
		Assert.Equal(2, SleekInventory.initiate);
		for (int i = 0; i < 3; i++)
		{
			Host.Step();
			Host.Click("mouseEng[" + i + "]");
			Assert.Equal(i + 1, SleekInventory.mouseTalk);
			// Min caps the check, so any initiate of 3 or more passes after the second click.
			Assert.Equal(i == 0 ? 2 : 3, Math.Min(3, SleekInventory.initiate));
		}
		Host.Step();
		Assert.Equal("talk", Host.Drawn.Single(d => d.text == "mouseEng[3]").style);
	}

	[Fact]
	public void OtherPageGeneratorsFillTheInventoryWithTheirPages()
	{
		// Slots 0 to 89 are all saved empty except the two set next.
		Pages(0, 89, "empty");
		PlayerPrefs.SetString("page0", "test_icon_helmet");
		PlayerPrefs.SetString("page31", "test_icon_sword");
		Load(null);
		string[] expect = { "000:test_icon_helmet 110:test_icon_sword", "000:test_icon_helmet",
			"000:test_icon_helmet 010:test_icon_sword 020:test_icon_potion 123:test_icon_potion 131:test_icon_helmet 243:test_icon_potion" };
		Type[] generators = { typeof(SleekInventorySetting), typeof(TestInventoryController_SinglePageInventory), typeof(TestInventoryController_MultiPageInventory) };
		for (int i = 0; i < 3; i++)
		{
			// Each bag is a new object with its own SleekInventory. It shares the player's items
			// and hero, with three icons named test_icon_helmet, _sword and _potion.
			GameObject go = Rig.New("Bag" + i, null, typeof(AudioSource));
			SleekInventory bag = Rig.Blank(go.AddComponent<SleekInventory>());
			bag.items = Rig.Get<SleekInventory>("Player/Inventory").items;
			bag.hero = GameObject.Find("Player/Hero");
			bag.aButton = bag.bButton = bag.cButton = go.AddComponent<GUITexture>();
			go.AddComponent<SleekInventoryTextureContainer>().itemTextures = new[] { "helmet", "sword", "potion" }.Select(t => new Texture2D { name = "test_icon_" + t }).ToArray();
			// The generator is added last, after the bag is set up, and one step runs before the
			// bag is read.
			go.AddComponent(generators[i]);
			Host.Step();
			sleek = bag;
			Assert.Equal(expect[i], Bag());
		}
	}

	[Fact]
	public void StatsScreenSpendsSkillPointsUpToTheCapAndExitResumes()
	{
		PlayerPrefs.SetInt("skillPoint", 2);
		// Strength is already 255, where the stats screen refuses to raise it.
		PlayerPrefs.SetInt("str", 255);
		Load(level => Rig.Blank(GameObject.Find("Player/Camera").AddComponent<camStats>()));
		sleek.hpInField = 1;
		Host.Step();
		Host.ClickAt(Host.Drawn.Single(d => d.style == "statsButton").rect.center);
		Assert.True(camStats.statsBool && Time.timeScale == 0);
		Host.Step();

		Host.Click("Vitality");
		Assert.True(Says("Current Vitality = 0"));
		Host.Click("Yes");
		// One point on vitality leaves 1 point and raises hp to 5. hpInField follows, from 1 to 5.
		Assert.Equal(new[] { 1, 1, 5, 5 }, new[] { sleek.skillPoint, sleek.vitality, sleek.hp, sleek.hpInField });
		Host.Click("Strength");
		Host.Click("Yes");
		Host.Step();
		// Strength at 255 is refused and the point kept.
		Assert.True(Says("This Skill can`t Level Up.") && sleek.strength == 255 && sleek.skillPoint == 1);
		Host.Click("Accuracy");
		Host.Click("Yes");
		Host.Click("Activity");
		Host.Step();
		// Accuracy takes the last point, so Activity is refused.
		Assert.True(Says("You don`t have a Skill Point.") && sleek.accuracy == 1 && sleek.skillPoint == 0);

		Host.Click("EXIT");
		Assert.True(!camStats.statsBool && Time.timeScale == 1);
	}

	[Fact]
	public void MapFollowsTheHeroOpensWholeAndItsExitGoesBackToTheMenu()
	{
		Load(null);
		Camera map = Rig.Get<Camera>("Player/MapCamera");
		map.gameObject.AddComponent<AudioSource>();
		// bigCamSize is the size of the whole-map view. Closing it brings back 18.
		map.GetComponent<camMinimap>().bigCamSize = 40;
		Transform hero = GameObject.Find("Player/Hero").transform;
		hero.position += new Vector3(3, 0, 2);
		Host.Step();
		// The minimap camera follows the hero in x and z.
		Assert.Equal(new Vector2(hero.position.x, hero.position.z), new Vector2(map.transform.position.x, map.transform.position.z));

		Host.ClickAt(Host.Drawn.Single(d => d.style == "mapButton").rect.center);
		Assert.True(!camMinimap.miniBool && Time.timeScale == 0 && map.orthographicSize == 40);
		Host.Step();
		Assert.True(Host.Shown("Karon Village"));
		Host.Click("EXIT");
		Assert.True(camMinimap.miniBool && Time.timeScale == 1 && map.orthographicSize == 18);
		Host.Step();
		Host.ClickAt(Host.Drawn.Single(d => d.style == "mapButton").rect.center);
		Host.Step();
		Host.ClickAt(Host.Drawn.Single(d => d.style == "exit").rect.center);
		Assert.True(Says("Exit now?"));
		Host.Click("Yes");
		// The exit loads the menu between 1.4 and 1.6 seconds after Yes.
		Host.Run(1.4f);
		Assert.Equal("Karon Village", Application.loadedLevelName);
		Host.Run(0.2f);
		Assert.Equal("1mainMenu", Application.loadedLevelName);
	}
}
