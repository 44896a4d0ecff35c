// The hero (issue 7): moving, attacks and skills, the critical and avoid rolls, damage and death, the action
// button, auto-target, the camera and weapon trails, on the player rig of a dungeon level.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Tests of the hero on a dungeon level. Each test first gets a new save from the constructor, then
/// loads the level, drives it with touches, steps and direct calls, and checks the hero, its
/// inventory and the camera.
/// </summary>
public class HeroTests : World
{
	/// <summary>
	/// Path of the right-hand bone under the hero. The staff's charge glow and the weapon trail are
	/// looked up beneath it.
	/// </summary>
	const string Hand = "Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Neck/Bip01 R Clavicle/Bip01 R UpperArm/Bip01 R Forearm/Bip01 R Hand";
	/// <summary>
	/// Level names that Host.OnLevelLoad reports, filled only after the death test hooks it up, so
	/// the test can tell the moment the menu loads.
	/// </summary>
	readonly List<string> loaded = new List<string>();

	public HeroTests()
	{
		// Each test starts from a new save, so prefs written by one test never reach the next.
		Rig.NewSave();
		PlayerPrefs.SetInt("str", 5);	// attacks of 10 (strength x 2, accuracy x 1.5)
		PlayerPrefs.SetInt("acc", 7);
	}

	/// <summary>
	/// These getters search again on every use, so after a second Load in the same test they return
	/// the new level's objects.
	/// </summary>
	static hrAction Hero { get { return Rig.Get<hrAction>("Player/Hero"); } }
	static SleekInventory Sleek { get { return Rig.Get<SleekInventory>("Player/Inventory"); } }
	static camAction Cam { get { return Rig.Get<camAction>("Player/Camera"); } }

	// Loads "Dungeon of Witch 4th" with these weapons ("name:weapon:wepType ...", the first one worn; or null: none)
	// and the skills of buttons A, B and C in the save.
	static void Load(string weapons, params string[] skills)
	{
		// Only the first definition's name is saved as the worn weapon. For "stf1:weapon:staff
		// swd1:weapon:sword", Split(':')[0] is "stf1".
		if (weapons != null)
			PlayerPrefs.SetString("weapon", weapons.Split(':')[0]);
		// Skills go in order to keys skill1string, skill2string and skill3string. Fewer skills
		// leave the later keys as the save had them.
		for (int i = 0; i < skills.Length; i++)
			PlayerPrefs.SetString("skill" + (i + 1) + "string", skills[i]);
		// Each space-separated definition is passed on whole. With null the level gets no item
		// definitions.
		Rig.Load("Dungeon of Witch 4th", Scene, weapons == null ? new string[0] : weapons.Split(' '));
		// Hp is set after the load, so every test starts at 100 whatever the save held.
		Sleek.hp = Sleek.hpInField = 100;
	}

	// The level's own parts: StartAsset joins the camera and the hero; the buttons' places on the screen.
	static void Scene(string level)
	{
		new GameObject("StartAsset").AddComponent<StartAsset>();
		string[] bt = { "BtA", "BtB", "BtC", "BtAction", "BtCompass" };
		// Places are screen fractions, paired by index. Press scales them by the screen size, so
		// BtA at (0.9, 0.15) is touched at 90% of the width and 15% of the height.
		float[] x = { 0.9f, 0.8f, 0.7f, 0.9f, 0.95f }, y = { 0.15f, 0.15f, 0.15f, 0.45f, 0.9f };
		for (int i = 0; i < bt.Length; i++)
			GameObject.Find("Player/Controls/" + bt[i]).transform.position = new Vector3(x[i], y[i], 0);
	}

	// A touch on an on-screen button, held one frame, then released.
	static void Press(string button)
	{
		Vector3 p = GameObject.Find("Player/Controls/" + button).transform.position;
		// Touch id 1, apart from the id 0 that the joystick drags use.
		Host.Touch(1, new Vector2(p.x * Screen.width, p.y * Screen.height));
		// The touch is held for two steps, lifted, and one more step runs so the release is seen.
		Host.Step(2);
		Host.Release(1);
		Host.Step();
	}

	/// <summary>
	/// A bare enemy with a 1 x 2 x 1 controller standing on the given point, a head child 1.6 up,
	/// and hp equal to its maximum.
	/// </summary>
	static enAi Enemy(Vector3 at, int hp)
	{
		GameObject go = new GameObject("goblin");
		go.transform.position = at;
		CharacterController cc = go.AddComponent<CharacterController>();
		cc.size = new Vector3(1, 2, 1);
		cc.center = new Vector3(0, 1, 0);
		GameObject head = new GameObject("head");
		head.transform.parent = go.transform;
		head.transform.localPosition = new Vector3(0, 1.6f, 0);
		enAi en = go.AddComponent<enAi>();
		en.hp = en.hpMax = hp;
		return en;
	}

	// Registers the prefab "projectile/<name>": a trigger with a kinematic body, its spray and its hit effect.
	static void Shot(string name)
	{
		GameObject fx = new GameObject("hitEffect");
		fx.AddComponent<ParticleEmitter>();
		fx.AddComponent<Renderer>();
		GameObject go = new GameObject(name);
		go.AddComponent<AudioSource>();
		go.AddComponent<Renderer>();
		go.AddComponent<Collider>().isTrigger = true;
		go.AddComponent<Rigidbody>().isKinematic = true;
		GameObject spray = new GameObject("meteorSpray");
		spray.AddComponent<ParticleEmitter>();
		spray.transform.parent = go.transform;
		// The hit effect is registered as an unnamed asset and linked to the projectile through
		// hitEffectObj.
		Rig.Blank(go.AddComponent<enAttackProjectile>()).hitEffectObj = Host.Asset(null, fx);
		Host.Asset("projectile/" + name, go);
	}

	// The signed difference of two angles, in -180..180.
	static float Turn(float a, float b)
	{
		// C# % keeps the sign of b - a, so the first remainder lies in -360..360. Adding 540 makes
		// it positive before the second %, then 180 comes off. Turn(350, 10): -340 + 540 = 200,
		// 200 % 360 = 200, minus 180 is 20. Turn(10, 350) gives -20.
		return ((b - a) % 360 + 540) % 360 - 180;
	}

	// Registers the weapon trail "projectile/attackTrail".
	static void Trail()
	{
		GameObject go = new GameObject("attackTrail");
		go.AddComponent<TrailRenderer>();
		go.AddComponent<enAttackTrail>();
		Host.Asset("projectile/attackTrail", go);
	}

	/// <summary>
	/// Spawns a registered projectile at a point and starts it facing +z with the given side and
	/// power. One step then runs so it can reach whatever stands there.
	/// </summary>
	static void Fire(string name, bool fromHero, int power, Vector3 at)
	{
		GameObject p = (GameObject)Object.Instantiate(Resources.Load("projectile/" + name), at, Quaternion.identity);
		p.GetComponent<enAttackProjectile>().startUp(fromHero, power, Vector3.forward, Quaternion.identity, at);
		Host.Step();
	}

	[Fact]
	public void JoystickTurnsAndRunsOrWalksTheHeroReleaseStopsAndTalkBlocksIt()
	{
		Load(null);
		// The camera's turn adds to the stick's angle. A drag to the right gives 90 + 30, so the
		// hero should face 120; a drag straight up gives just 30.
		Cam.currentRot = 30;
		Transform hero = Hero.transform;
		guiJoystick joy = Rig.Get<guiJoystick>("Player/Controls/JoystickCircle");
		Host.Touch(0, new Vector2(200, 300));
		Host.Step();
		// A 90-pixel drag to the right: the stick reads 90 degrees at nearly full force, and the
		// hero runs.
		Host.MoveTouch(0, new Vector2(290, 300));
		Host.Step(2);
		Assert.Equal(90, joy.joyAngle, 3);
		Assert.True(joy.outputForce > 0.99f);
		Vector3 from = hero.position;
		Host.Step(10);
		Assert.Equal(0, Turn(hero.eulerAngles.y, 120), 2);
		Assert.True(Hero.animation.IsPlaying("run"));
		// Ten steps of running, checked against the expected distance to three places. Walking
		// below uses 0.5 where running uses 1.2.
		Assert.Equal(10 * 100 * 1.2f * 0.02f * 0.02f, Vector3.Distance(hero.position, from), 3);

		// A 20-pixel drag up gives a force between 0.01 and 0.1, small enough to walk.
		Host.MoveTouch(0, new Vector2(200, 320));
		Host.Step(2);
		Assert.InRange(joy.outputForce, 0.01f, 0.1f);
		from = hero.position;
		Host.Step(10);
		Assert.True(Hero.animation.IsPlaying("walk"));
		Assert.Equal(0, Turn(hero.eulerAngles.y, 30), 2);
		Assert.Equal(10 * 100 * 0.5f * 0.02f * 0.02f, Vector3.Distance(hero.position, from), 3);

		Host.Release(0);
		Host.Step(2);
		from = hero.position;
		Host.Step(10);
		Assert.Equal(from, hero.position);
		Assert.Equal(0, joy.outputForce);
		Assert.True(Hero.animation.IsPlaying("idleBreast"));

		// With hrMouse's mouseInt at 9, the same drag must leave the hero in place and the force
		// at 0.
		Rig.Get<hrMouse>("Player/Mouse").mouseInt = 9;
		Host.Touch(0, new Vector2(200, 300));
		Host.Step();
		Host.MoveTouch(0, new Vector2(290, 300));
		Host.Step(10);
		Assert.Equal(from, hero.position);
		Assert.Equal(0, joy.outputForce);
	}

	[Fact]
	public void StaffSkillFromItsButtonChargesStrikesAndFansThreeShotsIntoEnemies()
	{
		Shot("skilstf12");
		Load("stf1:weapon:staff", "skilstf12");
		Vector3 h = Hero.transform.position;
		// The middle enemy is 5.9 away, just nearer than the two at 6, so it becomes the target.
		// The side ones stand on the fan's -12 and +12 degrees.
		enAi mid = Enemy(h + new Vector3(0, 0, 5.9f), 1000);
		enAi left = Enemy(h + Quaternion.Euler(0, -12, 0) * new Vector3(0, 0, 6), 1000);
		enAi right = Enemy(h + Quaternion.Euler(0, 12, 0) * new Vector3(0, 0, 6), 1000);
		Host.Step();
		Press("BtA");
		Animation anim = Hero.animation;
		ParticleEmitter glow = Hero.transform.Find(Hand + "/Bip01 R Finger1/Bip01 R Finger11/Particle").particleEmitter;
		Assert.True(anim.IsPlaying("attstf0") && glow.emit);
		Assert.Equal(0.6f, glow.maxSize);
		// Half a second in, the charge is over: the strike animation plays and the glow stops
		// emitting.
		Host.Run(0.5f);
		Assert.True(anim.IsPlaying("attstf1"));
		Assert.False(glow.emit);
		Assert.Same(mid.transform, Hero.targetEn);
		Host.Run(2);
		// One shot each, 10 x 4 damage: the fan of 0, +12 and -12 degrees.
		Assert.Equal(new[] { 960, 960, 960 }, new[] { mid.hp, left.hp, right.hp });
		Assert.True(anim.IsPlaying("idleBreast"));
	}

	[Fact]
	public void SwordAndHammerMultiShotSkillsFireStraightAfterAStaffSkillsFan()
	{
		Shot("skilstf12");
		Shot("skilswd22");
		Shot("skilham24");
		Trail();
		Load("stf1:weapon:staff swd1:weapon:sword ham1:weapon:hammer", "skilstf12", "skilswd22", "skilham24");
		Press("BtA");
		Host.Run(2);
		// Rounded yaws of every clone seen over 200 steps per weapon. Being a set, repeats
		// collapse, so any fanned shot would add a second value.
		HashSet<float> yaws = new HashSet<float>();
		foreach (string w in new[] { "swd1", "ham1" })
		{
			// The weapon is switched before pressing B or C, so each multi-shot skill fires with
			// its own weapon.
			Sleek.weapon = w;
			Press(w == "swd1" ? "BtB" : "BtC");
			for (int i = 0; i < 200; i++)
			{
				Host.Step();
				GameObject shot = GameObject.Find(w == "swd1" ? "skilswd22(Clone)" : "skilham24(Clone)");
				if (shot != null)
					yaws.Add((float)System.Math.Round(Turn(0, shot.transform.eulerAngles.y)));
			}
		}
		Assert.Equal(new[] { 0f }, yaws);
	}

	[Fact]
	public void GunSkillPiercesAnotherWeaponsSkillIsRefusedAndABuffSetsItsTimerAndParticles()
	{
		Shot("skilgun11");
		Shot("skilstf11");
		// Button C's skilgun51 has no registered shot; here it works only as a buff.
		Load("gun1:weapon:gun", "skilgun11", "skilstf11", "skilgun51");
		Vector3 h = Hero.transform.position;
		// Both enemies stand in line ahead, 3 and 6 away, with the crate 9 away behind them. A
		// shot must pass through both to reach the crate.
		enAi near = Enemy(h + new Vector3(0, 0, 3), 1000), far = Enemy(h + new Vector3(0, 0, 6), 1000);
		GameObject crate = new GameObject("crate1");
		crate.transform.position = h + new Vector3(0, 1, 9);
		crate.AddComponent<Collider>().size = new Vector3(1, 2, 1);
		crate.AddComponent<bgBreak>().fragments = Host.Asset(null, new GameObject("fragments")).transform;
		Host.Step();
		Press("BtA");
		Host.Run(1.5f);
		// 10 x 2.5 damage to both, then the prop breaks and drops its heart.
		Assert.Equal(new[] { 975, 975 }, new[] { near.hp, far.hp });
		Assert.True(crate == null && GameObject.Find("heart1") != null);

		Press("BtB");
		Assert.True(Host.Shown("\n\n\n\nYou must Equip with STAFF.\n\n\n\n"));
		Host.Run(1);
		Assert.Null(GameObject.Find("skilstf11(Clone)"));

		Press("BtC");
		Host.Run(1);
		// One second in, c1Time is between 4 and 5. Five seconds later it is 0 and the critical
		// particles are off.
		Assert.InRange(Sleek.c1Time, 4f, 5f);
		Assert.Contains("lvUpSound", Host.Played(Sleek.audio));
		ParticleSystem crit = Hero.transform.Find("critical").GetComponent<ParticleSystem>();
		Assert.True(crit.enableEmission);
		Assert.Equal(0.05f, crit.startSize);
		Host.Run(5);
		Assert.True(Sleek.c1Time == 0 && !crit.enableEmission);
	}

	[Fact]
	public void CriticalAndAvoidRollsCountTheirBuffBonusAndKeepTheirBestRows()
	{
		Shot("skilstf11");
		Shot("goblnGun1");
		Load(null);
		SleekInventory s = Sleek;
		// The enemy stands away from the hero, and each shot is spawned on it, one unit up, so it
		// hits at once.
		Vector3 at = new Vector3(20, 0, 20);
		enAi en = Enemy(at, 1000);
		Host.Step();
		// critical + bonus: 101 and 101 (two in a row), 0 (none), 62 + 39 of the c4 buff.
		foreach (int c in new[] { 101, 101, 0, 62 })
		{
			s.critical = c;
			// Only the 62 roll has the c4 buff on. The others clear it so their rolls count bare.
			s.c4Time = c == 62 ? 15 : 0;
			Fire("skilstf11", true, 10, at + Vector3.up);
		}
		// Three critical shots take 30 each and the plain one 10: 1000 - 90 - 10 = 900.
		Assert.Equal(1000 - 30 - 30 - 10 - 30, en.hp);
		// criticalrow keeps the longest run, the first two. criticalField is 1, the single
		// critical after the miss.
		Assert.Equal(2, s.criticalrow);
		Assert.Equal(1, s.criticalField);

		int hp = s.hpInField;
		// With defense2 at 0, the one goblin shot that isn't avoided takes a known 10 hp.
		s.defense2 = 0;
		foreach (int a in new[] { 101, 101, 0, 62 })
		{
			s.avoid = a;
			s.h4Time = a == 62 ? 15 : 0;
			Fire("goblnGun1", false, 20, Hero.transform.position);
		}
		Assert.Equal(hp - 10, s.hpInField);
		Assert.Equal(2, s.avoidrow);
		Assert.Equal(1, s.avoidField);

		// leaving by the map's exit, the Record keeps each best row: this level's 2 criticals, an earlier 5 avoids
		PlayerPrefs.SetInt("avoidrow", 5);
		// The map button opens the map, whose exit asks for Yes before leaving; the row prefs are
		// read after that step.
		Host.ClickAt(Host.Drawn.Single(d => d.style == "mapButton").rect.center);
		Host.Step();
		Host.ClickAt(Host.Drawn.Single(d => d.style == "exit").rect.center);
		Host.Click("Yes");
		Host.Step();
		Assert.Equal(new[] { 2, 5 }, new[] { PlayerPrefs.GetInt("criticalrow"), PlayerPrefs.GetInt("avoidrow") });
	}

	[Fact]
	public void HitLowersHpByDefenseAndDifficultyAtLeastOneRawForAddType1WithTheHurtFlashButNotWhileLoading()
	{
		Load(null);
		Host.Step(2);
		hrAction hr = Hero;
		SleekInventory s = Sleek;
		s.defense = 20;
		s.defense2 = 40;
		// The hit comes from 3 units to the right. Half a second later the hero should face it, at
		// 90 degrees.
		Vector3 right = Hero.transform.position + Vector3.right * 3;
		// difficult, damage, projectile (1), addType, hp lost
		int[][] cases = { new[] { 1, 50, 0, 0, 15 }, new[] { 0, 50, 0, 0, 4 }, new[] { 2, 50, 0, 0, 24 },
			new[] { 1, 50, 1, 0, 5 }, new[] { 1, 10, 0, 0, 1 }, new[] { 1, 10, 0, 1, 10 } };
		// Cases one and four differ only in the projectile flag: the same 50 takes 15, or 5 from a
		// projectile. With damage 10 the loss stays at 1 at least, while addType 1 takes the raw
		// 10.
		foreach (int[] c in cases)
		{
			PlayerPrefs.SetInt("difficult", c[0]);
			int before = s.hpInField;
			hr.hit(c[1], right, c[2] == 1, c[3]);
			Assert.Equal(c[4], before - s.hpInField);
			if (c == cases[0])
			{
				Assert.True(hr.animation.IsPlaying("hit"));
				Host.Run(0.5f);
				Assert.Equal(90, hr.transform.eulerAngles.y, 1);
				Assert.True(Host.Shown("hurtTexture"));
			}
		}
		// While loadStop is set, even a raw hit of 50 takes no hp.
		Rig.Get<guiFadeInOut>("DungeonSet").loadStop = true;
		int hp = s.hpInField;
		hr.hit(50, right, false, 1);
		Assert.Equal(hp, s.hpInField);
	}

	[Fact]
	public void DeathPlaysDeadCountsItAndTheDeathScreensExitLoadsTheMenuTwoSecondsLater()
	{
		Load(null);
		Sleek.hpInField = 5;
		// The first hit takes hp to 0 and kills. The second reaches a dead hero and must not count
		// a second death.
		Hero.hit(100, Vector3.zero, false, 0);
		Hero.hit(100, Vector3.zero, false, 0);
		Assert.True(Hero.deadBool && Hero.animation.IsPlaying("dead"));
		Assert.Equal(0, Sleek.hpInField);
		Assert.Equal(1, PlayerPrefs.GetInt("dead"));
		Host.Step();
		Assert.True(Host.Shown("deadTexture"));
		GUIControl exit = Host.Drawn.Find(d => d.style == "exit");
		// Loads are recorded only from here on, so nothing earlier can make the list non-empty.
		Host.OnLevelLoad = loaded.Add;
		Host.ClickAt(exit.rect.center);
		// At 1.9 seconds nothing has loaded. By 2.1 the menu has, and start is saved as 1.
		Host.Run(1.9f);
		Assert.Empty(loaded);
		Host.Run(0.2f);
		Assert.Equal(new[] { "1mainMenu" }, loaded);
		Assert.Equal(1, PlayerPrefs.GetInt("start"));
	}

	[Fact]
	public void ActionButtonPausesWithACloseUpOpensTheInventoryAndItsCloseResumes()
	{
		// Button A holds "emptySkill", so pressing A gives the plain attack attswd0 whenever the
		// game is running.
		Load(null, "emptySkill");
		Host.Step();
		Press("BtAction");
		camAction cam = Cam;
		Assert.True(guiBtAction.gameStop);
		// Close-up values while paused. GameStop(false) restores 5, 2.5 and 0.1 and sets actAngle
		// to 1.
		Assert.Equal(new[] { 2f, 1.48f, 0.61f }, new[] { cam.distance, cam.height, cam.offset });
		Assert.Equal(180, Rig.Get<guiJoystick>("Player/Controls/JoystickCircle").joyAngle);
		Assert.Contains(Host.Drawn, d => d.style == "stats");
		Press("BtA");
		Assert.False(Hero.animation.IsPlaying("attswd0"));

		Sleek.GameStop(false);
		Assert.False(guiBtAction.gameStop);
		Assert.Equal(new[] { 5f, 2.5f, 0.1f }, new[] { cam.distance, cam.height, cam.offset });
		Assert.Equal(1, cam.actAngle);
		Host.Step();
		Assert.DoesNotContain(Host.Drawn, d => d.style == "stats");
		Press("BtA");
		Assert.True(Hero.animation.IsPlaying("attswd0"));
	}

	[Fact]
	public void WithAStaffTheNearestVisibleLivingEnemyIsTargetedAndMarkedButNotWithASword()
	{
		Load("stf1:weapon:staff");
		Vector3 h = Hero.transform.position;
		// The near enemy is 4 straight ahead; the far one is about 7.2 away, off to the side.
		enAi near = Enemy(h + new Vector3(0, 0, 4), 10), far = Enemy(h + new Vector3(4, 0, 6), 10);
		Host.Step(2);
		Assert.Same(near.transform, Hero.targetEn);
		Assert.True(Host.Shown("targetTexture"));
		GameObject wall = new GameObject("wall");
		// A thin wall 2 ahead stands between the hero and the near enemy but not the far one.
		wall.transform.position = h + new Vector3(0, 2, 2);
		wall.AddComponent<Collider>().size = new Vector3(2, 4, 0.2f);
		Host.Step(2);
		Assert.Same(far.transform, Hero.targetEn);
		Object.Destroy(wall);
		Host.Step(2);
		Assert.Same(near.transform, Hero.targetEn);
		near.hp = 0;
		Host.Step(2);
		Assert.Same(far.transform, Hero.targetEn);
		far.hp = 0;
		Host.Step(2);
		Assert.Null(Hero.targetEn);
		Assert.False(Host.Shown("targetTexture"));

		// A second Load in the same test. With a sword, an enemy in the same place is not
		// targeted.
		Load("swd1:weapon:sword");
		Enemy(Hero.transform.position + new Vector3(0, 0, 4), 10);
		Host.Step(2);
		Assert.Null(Hero.targetEn);
		Assert.False(Host.Shown("targetTexture"));
	}

	[Fact]
	public void CameraStaysBehindTheHeroASwipeTurnsItTheCompassResetsItAndAlCameraKeepsItsOffset()
	{
		Load(null);
		alCamera al = new GameObject("alCamera").AddComponent<alCamera>();
		Host.Step();
		Transform c = Cam.transform, hero = Hero.transform;
		Assert.Equal(hero.position.x, c.position.x, 3);
		// Behind the hero: same x, 5 less in z, looking at it.
		Assert.Equal(hero.position.z - 5, c.position.z, 3);
		Assert.Equal(0, Vector3.Angle(c.forward, hero.position - c.position), 1);
		// alCamera sits at (0, 13, 19.76) from the hero, and still does after the hero is moved
		// below.
		Assert.Equal(hero.position + new Vector3(0, 13, 19.76f), al.transform.position);

		// Touch id 2 swipes 250 pixels to the right, from x 700 to 950.
		Host.Touch(2, new Vector2(700, 200));
		Host.Step();
		Host.MoveTouch(2, new Vector2(950, 200));
		Host.Step();
		Host.Release(2);
		Host.Step(2);
		// 250 x 0.0003 x 1024 = 76.8 degrees.
		float yaw = 250 * 0.0003f * 1024;
		Assert.Equal(yaw, Cam.currentRot, 2);
		Assert.Equal(0, Turn(c.eulerAngles.y, yaw), 1);
		// The camera stays 5 from the hero. At 76.8 degrees its x is the hero's minus 5 x
		// sin(76.8°), about 4.87.
		Assert.Equal(hero.position.x - 5 * Mathf.Sin(yaw * Mathf.Deg2Rad), c.position.x, 2);

		Cam.distance = 2;
		Cam.height = 1;
		Cam.offset = 0.6f;
		// The compass restores distance 5, height 2.5, offset 0 and turn 0, undoing the values set
		// here and the swipe.
		Press("BtCompass");
		Assert.Equal(new[] { 5f, 2.5f, 0f, 0f }, new[] { Cam.distance, Cam.height, Cam.offset, Cam.currentRot });
		Assert.Equal(hero.position.z - 5, c.position.z, 3);
		hero.position += new Vector3(3, 0, 1);
		Host.Step();
		Assert.Equal(hero.position + new Vector3(0, 13, 19.76f), al.transform.position);
	}

	[Fact]
	public void SwordSkillsTrailHangsFromTheHandWithItsWidthThenFadesAndIsDestroyed()
	{
		Shot("skilswd11");
		Trail();
		Load(null, "skilswd11");
		Press("BtA");
		// At 0.24 s the trail hangs 1.2 along the hand's z, 0.6 wide at both ends. At 0.64 s it is
		// still there; by 1.24 s it is destroyed.
		Host.Run(0.24f);
		Transform trail = Hero.transform.Find(Hand + "/attackTrail(Clone)");
		Assert.Equal(new Vector3(0, 0, 1.2f), trail.localPosition);
		Assert.Equal(new[] { 0.6f, 0.6f }, new[] { trail.GetComponent<TrailRenderer>().startWidth, trail.GetComponent<TrailRenderer>().endWidth });
		Host.Run(0.4f);
		Assert.True(trail != null);
		Host.Run(0.6f);
		Assert.True(trail == null);
	}
}
