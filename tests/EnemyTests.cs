// Enemies (enAi), their spawn zones and gatekeeper doors, traps, the floating damage number and sinking, on the
// player rig with enemy and projectile prefabs registered by the host.
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test builds its own prefabs, loads the "Karon Palace 1st" level through Level with extra
/// scene objects, then moves the hero and steps the host before checking enemies, doors, audio and
/// the values saved in PlayerPrefs.
/// </summary>
public class EnemyTests : World
{
	// An enemy prefab: enAi on a character with a head; it strikes with a goblnHand hitbox within 2 units.
	internal static GameObject Enemy(string name, int hpMax, float speed)
	{
		// The "head" child sits two units up, and the zoom test expects the camera to target it.
		GameObject go = Rig.New(name, null, typeof(CharacterController));
		Rig.New("head", go).transform.localPosition = new Vector3(0, 2, 0);
		enAi ai = go.AddComponent<enAi>();
		// The xp of 7 is what the combat test expects to be added to the hero's xp on a kill, and
		// power 20 gives its 10-point strike.
		ai.hpMax = hpMax; ai.xp = 7; ai.power = 20; ai.attack = "goblnHand"; ai.speed = speed; ai.reach = 2;
		// The prefab is registered with no asset name, and tests hand the returned object straight
		// to spawn zones or to Instantiate.
		return Host.Asset(null, go);
	}

	internal static GameObject Spark()
	{
		return Host.Asset(null, Rig.New("spark", null, typeof(Renderer), typeof(ParticleEmitter)));
	}

	// "projectile/<name>": an attack carrying enAttackProjectile with a trigger box (and its particle effect child).
	static void Projectile(string name, Vector3 size, string effect = null)
	{
		GameObject go = Rig.New(name, null, typeof(Collider), typeof(AudioSource), typeof(Renderer));
		// The box must be a trigger, and its size sets the volume the attack covers, for example
		// the staff shot's 4-unit height.
		go.collider.isTrigger = true;
		go.collider.size = size;
		if (effect != null)
			Rig.New(effect, go, typeof(ParticleEmitter));
		Rig.Blank(go.AddComponent<enAttackProjectile>()).hitEffectObj = Spark();
		Host.Asset("projectile/" + name, go);
	}

	// A trigger box at pos, under "Device/<path>", carrying script T.
	static T Zone<T>(string path, Vector3 pos, params Type[] more) where T : MonoBehaviour
	{
		// The zone is parented under the level's "Device" object, so Zone must run inside a Level
		// callback, and tests later find each zone by "Device/" plus this path.
		GameObject go = Rig.New(path, GameObject.Find("Device"), more);
		go.AddComponent<Collider>().isTrigger = true;
		// The 4x4x4 box is centred on pos, so walking the hero to pos puts him inside it, and
		// zones placed 20 units apart don't overlap.
		go.collider.size = new Vector3(4, 4, 4);
		go.transform.position = pos;
		return Rig.Blank(go.AddComponent<T>());
	}

	static void Lava(Vector3 pos)
	{
		Zone<bgTrapPinchos>("lava", pos).hitEffectObj = Spark();
	}

	static Transform Point(MonoBehaviour zone, Vector3 offset)
	{
		// The name uses the zone's current child count, so successive points on a bare zone are
		// "p0", "p1", and so on.
		Transform t = Rig.New("p" + zone.transform.childCount, zone.gameObject).transform;
		// The offset is in world axes, so Point(z1, (3,0,0)) on a zone at (0,0,20) lands at
		// (3,0,20).
		t.position = zone.transform.position + offset;
		return t;
	}

	// Every live clone of a prefab (each one found is renamed so the next search finds another).
	static List<enAi> Spawned(string name)
	{
		List<enAi> list = new List<enAi>();
		// Each hit is renamed to "<name>#<index>", which ends the loop once no "(Clone)" is left.
		// Because of this, a later call returns only clones made since the previous call, so a
		// later Single("goblin") counts just the newest pack.
		for (GameObject go; (go = GameObject.Find(name + "(Clone)")) != null; go.name = name + "#" + list.Count)
			list.Add(go.GetComponent<enAi>());
		return list;
	}

	static Transform Hero { get { return GameObject.Find("Player/Hero").transform; } }
	static SleekInventory Sleek { get { return Rig.Get<SleekInventory>("Player/Inventory"); } }

	static void Walk(Vector3 to)
	{
		Hero.position = to;
		Host.Step();
	}

	static void Level(Action<string> extra)
	{
		// A new save is made before each load, and extra runs during the load to add the test's
		// objects to the scene.
		Rig.NewSave();
		Rig.Load("Karon Palace 1st", extra);
		Host.Step();
		// The hero starts at z 60, outside every zone the tests place, with hp 100 so that damage
		// checks come out exact.
		Hero.position = new Vector3(0, 0, 60);
		Sleek.hp = Sleek.hpInField = 100;
	}

	[Fact]
	public void SpawnZonesSpawnTheirPackOnceTheHeroEnters()
	{
		GameObject goblin = Enemy("goblin", 30, 0), orc = Enemy("orc", 30, 0), boss = Enemy("boss", 30, 0);
		Level(level =>
		{
			enRespawn z1 = Zone<enRespawn>("respawnPack/01a", new Vector3(0, 0, 20));
			z1.enemyObject = goblin;
			Point(z1, new Vector3(3, 0, 0)); Point(z1, new Vector3(-3, 0, 0));
			Zone<enRespawn>("respawnPack/01b", new Vector3(0, 0, -20)).enemyObject = orc;
			enRespawn1_2 z2 = Zone<enRespawn1_2>("respawnPack/02a", new Vector3(20, 0, 20));
			z2.enemyObject = goblin; z2.enemyObject2 = orc;
			Point(z2, new Vector3(3, 0, 0));
			foreach (string n in new[] { "03a", "04a" })
			{
				enRespawn2 z3 = Zone<enRespawn2>("respawnPack2/" + n, new Vector3(n == "03a" ? 40 : 60, 0, 20));
				z3.enemyObject = goblin;
				Point(z3, new Vector3(3, 0, 0));
			}
			Zone<enRespawn2>("respawnPack2/03b", new Vector3(40, 0, -20));
			enRespawnGatekeeper g = Zone<enRespawnGatekeeper>("respawnGate/05a", new Vector3(80, 0, 20));
			g.enemyObject = boss; g.type = 4;
			Point(g, new Vector3(3, 0, 0)).rotation = Quaternion.Euler(0, 90, 0);
			Zone<enRespawnGatekeeper>("respawnGate/05b", new Vector3(80, 0, -20)).enemyObject = boss;
			Rig.New("doorBoss", GameObject.Find("Device"), typeof(Animation));
		});
		// References are taken before walking, because GameObject.Find skips inactive objects and
		// the twin zones 01a and 01b are expected to be disabled together once one is entered.
		GameObject twin = GameObject.Find("Device/respawnPack/01b"), zone = GameObject.Find("Device/respawnPack/01a");

		Walk(new Vector3(0, 0, 20));
		List<enAi> pack = Spawned("goblin");
		Assert.Equal(2, pack.Count);
		Assert.False(twin.activeInHierarchy || zone.activeInHierarchy);
		foreach (enAi e in pack)
		{
			// Each goblin is expected to stand at its own point, at x = ±3, facing the hero.
			Assert.Equal(3, Mathf.Abs(e.transform.position.x), 3);
			Assert.True(Vector3.Dot(e.transform.forward, (Hero.position - e.transform.position).normalized) > 0.99f);
		}
		Assert.Empty(Spawned("orc"));

		// With "count" at 12, the 02a zone, which holds both goblin and orc, is expected to spawn
		// a goblin at its single point.
		PlayerPrefs.SetInt("count", 12);
		Walk(new Vector3(20, 0, 20));
		Assert.Single(Spawned("goblin"));
		Assert.Empty(Spawned("orc"));

		// At 19, zone 03a and its partner 03b are expected to be removed without spawning
		// anything. At 20, zone 04a spawns its goblin.
		PlayerPrefs.SetInt("gateKeeperInt", 19);
		Walk(new Vector3(40, 0, 20));
		Assert.Empty(Spawned("goblin"));
		Assert.Null(GameObject.Find("Device/respawnPack2/03a"));
		Assert.Null(GameObject.Find("Device/respawnPack2/03b"));
		PlayerPrefs.SetInt("gateKeeperInt", 20);
		Walk(new Vector3(60, 0, 20));
		Assert.Single(Spawned("goblin"));

		// doorBoss is expected to be playing "open" before the gate is entered, and to close with
		// a "doorClose" sound once the hero enters.
		Animation door = GameObject.Find("Device/doorBoss").animation;
		Assert.True(door.IsPlaying("open"));
		Walk(new Vector3(80, 0, 20));
		Assert.True(door.IsPlaying("close"));
		Assert.Contains("doorClose", Host.Played(Sleek.audio));
		Assert.Null(GameObject.Find("Device/respawnGate/05a"));
		Assert.Null(GameObject.Find("Device/respawnGate/05b"));
		enAi keeper = Assert.Single(Spawned("boss"));
		// The gate's type of 4 is carried onto the spawned keeper, and the point's 90-degree yaw
		// sets the keeper's rotation.
		Assert.Equal(4, keeper.gatekeeperType);
		Assert.Equal(90, keeper.transform.eulerAngles.y, 2);

		// the gatekeeper's fight: its cry, and the boss music a second later
		Host.Step();
		Assert.Contains("bossSky", Host.Played(Sleek.audio));
		AudioSource music = GameObject.Find("DungeonSet").audio;
		// A run of 1.1 s covers the one-second delay before the boss music.
		Host.Run(1.1f);
		Assert.Equal("bossSound", music.clip.name);
		Assert.Contains("bossSound", Host.Played(music));
	}

	[Fact]
	public void ZoomSpawnHoldsTheCameraOnTheEnemyUntilExit()
	{
		GameObject goblin = Enemy("goblin", 30, 5), orc = Enemy("orc", 30, 5);
		Level(level =>
		{
			enRespawnZoom z = Zone<enRespawnZoom>("respawnPack/06a", new Vector3(0, 0, 20));
			z.enemyObject = goblin;
			Point(z, new Vector3(0, 0, 8));
			enRespawnZoom1_2 z2 = Zone<enRespawnZoom1_2>("respawnPack/07a", new Vector3(40, 0, 20));
			z2.enemyObject = goblin; z2.enemyObject2 = orc;
			Point(z2, new Vector3(0, 0, 8));
		});
		camAction cam = Rig.Get<camAction>("Player/Camera");

		Walk(new Vector3(0, 0, 20));
		enAi goblinAi = GameObject.Find("goblin(Clone)").GetComponent<enAi>();
		Assert.Same(goblinAi.transform.Find("head"), cam.target);
		Host.Run(1);
		// The point is at z 20 + 8 = 28, and at speed 5 the goblin would have moved within a
		// second, so it is expected to hold still while the camera is on it.
		Assert.Equal(28, goblinAi.transform.position.z, 3);
		Assert.True(Host.Shown("EXIT"));
		// out of the zone and back before EXIT: no second pack
		Walk(new Vector3(0, 0, 10));
		Walk(new Vector3(0, 0, 20));
		Assert.Single(Spawned("goblin"));
		Assert.Same(goblinAi.transform.Find("head"), cam.target);

		Host.Click("EXIT");
		Assert.Same(Hero, cam.target);
		// transform.Find is used here because the disabled zone is no longer visible to
		// GameObject.Find.
		Assert.False(GameObject.Find("Device").transform.Find("respawnPack/06a").gameObject.activeInHierarchy);
		Host.Run(0.5f);
		// Once released, the goblin walks toward the hero at z 20: 0.5 s at speed 5 takes it from
		// 28 to about 25.5.
		Assert.True(goblinAi.transform.position.z < 26);

		// With "count" at 5, the 1_2 zoom zone is expected to spawn the orc instead.
		PlayerPrefs.SetInt("count", 5);
		Walk(new Vector3(40, 0, 20));
		Assert.Same(GameObject.Find("orc(Clone)").transform.Find("head"), cam.target);
		Host.Click("EXIT");
		Assert.Same(Hero, cam.target);
	}

	[Fact]
	public void FourFallenKeepersOpenTheLastDoorWhoseOwnKeeperOpensTheNextDoor()
	{
		GameObject boss = Enemy("boss", 50, 0), last = Enemy("last", 5, 0);
		Action<string> build = level =>
		{
			// a gate letting four keepers out into the lava; the last door's own keeper comes out there too
			enRespawnGatekeeper gate = Zone<enRespawnGatekeeper>("respawnGate/05a", new Vector3(80, 0, 20));
			gate.enemyObject = boss; gate.type = 1;
			for (int i = 0; i < 4; i++)
				Point(gate, new Vector3(i - 1.5f, 0, 10));
			Lava(new Vector3(80, 0, 30));
			bgDoorLast door = Zone<bgDoorLast>("doorLast", new Vector3(40, 0, 20), typeof(Animation));
			// The child point is at (40,0,20) + (40,0,10) = (80,0,30), so the last door's own
			// keeper also appears in the lava.
			door.enemyObject = last; door.type = 2; door.child = Point(door, new Vector3(40, 0, 10));
			Rig.New("doorBoss", GameObject.Find("Device"), typeof(Animation));
			GameObject.Find("Device/doorNext").collider.isTrigger = true;
		};
		// The story value is set before Level, so it is already in place when the level loads.
		PlayerPrefs.SetInt("story", 7);	// past the level's story talk
		Level(build);
		Animation lastDoor = GameObject.Find("Device/doorLast").animation, bossDoor = GameObject.Find("Device/doorBoss").animation;
		Assert.True(lastDoor.IsPlaying("close"));

		Walk(new Vector3(80, 0, 20));
		Assert.True(bossDoor.IsPlaying("close"));
		Assert.Equal(4, Spawned("boss").Count);
		Host.Step();
		// After one step the four keepers have died in the lava. "gateKeeperInt" becomes 1, and
		// both doors open.
		Assert.Equal(1, PlayerPrefs.GetInt("gateKeeperInt"));
		Assert.True(lastDoor.IsPlaying("open") && bossDoor.IsPlaying("open"));
		enAi keeper = Assert.Single(Spawned("last"));
		// The keeper spawned by the last door carries the door's type of 2.
		Assert.Equal(2, keeper.gatekeeperType);
		Host.Step();
		// That keeper dies in the lava on the next step, raising "gateKeeperInt" to 2.
		Assert.True(keeper.hp < 1);
		Assert.Equal(2, PlayerPrefs.GetInt("gateKeeperInt"));
		Walk(Vector3.zero);
		Assert.Contains(Host.Drawn, d => d.text.Contains("Do you want to go to the"));

		Rig.Load("Karon Palace 1st", build);
		// After a reload with the same build, the last door is expected to start open instead of
		// closed.
		Assert.True(Rig.Get<bgDoorLast>("Device/doorLast").animation.IsPlaying("open"));
	}

	[Fact]
	public void AKeeperFallingAtOnceStillEndsTheBossMusic()
	{
		GameObject boss = Enemy("boss", 50, 0);
		Level(level =>
		{
			bgDoorMid mid = Zone<bgDoorMid>("doorMid", new Vector3(0, 0, 20));
			mid.enemyObject = boss; mid.type = 3; mid.child = Point(mid, new Vector3(0, 0, 10));
			Lava(new Vector3(0, 0, 30));
		});
		AudioSource music = GameObject.Find("DungeonSet").audio;
		Walk(new Vector3(0, 0, 20));
		Host.Step();
		// The doorMid keeper, of type 3, spawns in the lava and dies within one step.
		Assert.True(Assert.Single(Spawned("boss")).hp < 1);
		Host.Run(3);
		// After 3 s the clip is still bossSound, but its volume has faded to zero or below.
		Assert.Equal("bossSound", music.clip.name);
		Assert.True(music.volume <= 0);
	}

	[Fact]
	public void AnEnemyWalksToTheHeroAttacksAndDiesByTheHerosBlows()
	{
		GameObject goblin = Enemy("goblin", 15, 5);
		Projectile("goblnHand", new Vector3(2, 2, 2));
		Projectile("emptySwd", new Vector3(2, 3, 2));
		GameObject trail = Rig.New("attackTrail", null, typeof(TrailRenderer));
		trail.AddComponent<enAttackTrail>();
		Host.Asset("projectile/attackTrail", trail);
		Level(null);
		SleekInventory sleek = Sleek;
		sleek.damMin = sleek.damMax = 10;
		sleek.attSpeed = 100;
		sleek.avoid = sleek.critical = sleek.defense = 0;
		int xp = sleek.xp;
		Hero.position = new Vector3(0, 0, 20);
		enAi en = ((GameObject)UnityEngine.Object.Instantiate(goblin, new Vector3(0, 0, 30), Quaternion.identity)).GetComponent<enAi>();

		// it walks up within reach and strikes: (20 - defense 0) x 0.5 x 1 (difficulty 1)
		Host.Run(2.5f);
		// At speed 5 from z 30 toward the hero at z 20, the goblin is expected to stop between
		// 21.5 and 22, inside its reach of 2.
		Assert.InRange(en.transform.position.z, 21.5f, 22f);
		Assert.Equal(0, en.transform.position.x, 3);
		Assert.Equal(90, sleek.hpInField);
		// the next strike, 2 or 3 s later, is avoided
		sleek.avoid = 101;
		Host.Run(3);
		Assert.Equal(90, sleek.hpInField);
		Assert.True(sleek.avoidBool);
		Assert.Equal(1, sleek.avoidField);

		// the hero's blow: 10 damage, and it slides 2 units back (emptySwd's slip) over a second; the second one kills
		Hero.rotation = Quaternion.LookRotation(Vector3.forward);
		float z = en.transform.position.z;
		Rig.Get<hrAction>("Player/Hero").att("emptySkill");
		Host.Run(0.3f);
		// The blow takes 15 - 10 = 5 hp off the goblin's 15.
		Assert.Equal(5, en.hp);
		float far = 0;
		// Over 75 steps the furthest z the enemy reaches is sampled, and it should be the start z
		// plus 2, within one decimal place.
		for (int i = 0; i < 75; i++, Host.Step())
			far = Mathf.Max(far, en.transform.position.z);
		Assert.Equal(z + 2, far, 1);
		Rig.Get<hrAction>("Player/Hero").att("emptySkill");
		Host.Run(0.3f);
		Assert.True(en.hp < 1);
		// The kill adds the prefab's 7 xp and sets the kill count and best damage in both the
		// inventory and PlayerPrefs.
		Assert.Equal(xp + 7, sleek.xp);
		Assert.Equal(1, sleek.killenemy);
		Assert.Equal(1, PlayerPrefs.GetInt("killenemy"));
		Assert.Equal(10, sleek.damagemax);
		Assert.Equal(10, PlayerPrefs.GetInt("damagemax"));
		Host.Run(5);
		// The "== null" check relies on Unity's equality, which treats a destroyed object as null,
		// so this confirms the corpse is removed within 5 s.
		Assert.True(en == null);
		Assert.Equal(90, sleek.hpInField);

		// a goblin's staff shot grows as it flies from 6 units away and strikes the same 10
		GameObject staff = Enemy("staffGoblin", 15, 0);
		staff.GetComponent<enAi>().attack = "goblnStf0";
		staff.GetComponent<enAi>().reach = 8;
		Projectile("goblnStf0", new Vector3(2, 4, 2), "meteorSpray");
		sleek.avoid = 0;
		// The staff goblin has speed 0 and stands 26 - 20 = 6 units from the hero, inside its
		// reach of 8, so it fires without moving.
		UnityEngine.Object.Instantiate(staff, new Vector3(0, 0, 26), Quaternion.identity);
		Host.Run(1.5f);
		// The shot is expected to deal the same 10 damage, taking hp from 90 to 80.
		Assert.Equal(80, sleek.hpInField);
	}

	[Fact]
	public void TrapsCycleWhileTheHeroStandsAndSpikesHurtHeroAndEnemies()
	{
		GameObject goblin = Enemy("goblin", 30, 0);
		Level(level =>
		{
			Zone<bgTrap>("trap", new Vector3(0, 0, 20), typeof(Animation), typeof(AudioSource));
			Zone<bgTrapPinchos>("spikes", new Vector3(20, 0, 20)).hitEffectObj = Spark();
			Zone<bgTrapPinchos>("lava", new Vector3(40, 0, 20)).hitEffectObj = Spark();
		});
		GameObject trap = GameObject.Find("Device/trap");

		Walk(new Vector3(0, 0, 20));
		// One more step is needed before the trap is expected to be playing "updown" with its
		// sound.
		Host.Step();
		Assert.True(trap.animation.IsPlaying("updown"));
		Assert.Contains("trapSound", Host.Played(trap.audio));
		Walk(new Vector3(0, 0, 60));
		// The trap is expected to switch to "down" once the hero has left it.
		Assert.True(trap.animation.IsPlaying("down"));

		// spikes: raw damage to the hero, hp 100 x 0.15 x 1 + 1
		Walk(new Vector3(20, 0, 20));
		Assert.Equal(84, Sleek.hpInField);
		Walk(new Vector3(0, 0, 60));
		// an enemy: hpMax/3 + 1; a gatekeeper: 1
		enAi en = ((GameObject)UnityEngine.Object.Instantiate(goblin, new Vector3(20, 0, 20), Quaternion.identity)).GetComponent<enAi>();
		enAi keeper = ((GameObject)UnityEngine.Object.Instantiate(goblin, new Vector3(21, 0, 20), Quaternion.identity)).GetComponent<enAi>();
		keeper.gatekeeperType = 2;
		Host.Step();
		// 30 / 3 + 1 = 11 damage leaves the goblin at 19, while the gatekeeper loses only 1,
		// leaving 29.
		Assert.Equal(19, en.hp);
		Assert.Equal(29, keeper.hp);

		// lava kills either
		en.transform.position = new Vector3(40, 0, 20);
		Host.Step();
		Assert.True(en.hp < 1);
		// A lava death counts toward the saved "killenemy" total.
		Assert.Equal(1, PlayerPrefs.GetInt("killenemy"));
		Walk(new Vector3(40, 0, 20));
		// In lava the hero's hp drops to 0 and he is marked dead.
		Assert.Equal(0, Sleek.hpInField);
		Assert.True(Rig.Get<hrAction>("Player/Hero").deadBool);
	}

	[Fact]
	public void EachHitShowsItsDamageRisingFromTheEnemyUntilItFades()
	{
		GameObject goblin = Enemy("goblin", 30, 0);
		Level(level => Zone<bgTrapPinchos>("spikes", new Vector3(0, 0, 20)).hitEffectObj = Spark());
		UnityEngine.Object.Instantiate(goblin, new Vector3(0, 0, 20), Quaternion.identity);
		Vector3 spot = Camera.main.WorldToViewportPoint(new Vector3(0, 0, 20));
		Host.Step();
		GUIText text = (GUIText)UnityEngine.Object.FindObjectOfType(typeof(GUIText));
		// The spikes deal 30 / 3 + 1 = 11 to the goblin, shown as "11" at the enemy's viewport
		// position.
		Assert.Equal("11", text.text);
		Assert.Equal(new Vector2(spot.x, spot.y), new Vector2(text.transform.position.x, text.transform.position.y));
		Host.Step(10);
		// The text is expected to rise 0.0016 per step, so after ten steps it is 0.016 above the
		// start.
		Assert.Equal(spot.y + 0.08f * 0.02f * 10, text.transform.position.y, 5);
		// After ten steps the alpha is still 1.6, and the text is destroyed within the following
		// second.
		Assert.Equal(1.6f, text.material.color.a, 4);
		Host.Run(1);
		Assert.True(text == null);
	}

	[Fact]
	public void AnEnemyKilledInLavaSinksOneUnitAndIsGone()
	{
		GameObject slime = Enemy("slime", 30, 0);
		slime.AddComponent<alSinkUnder>();
		Level(level => Lava(new Vector3(40, 0, 20)));
		enAi en = ((GameObject)UnityEngine.Object.Instantiate(slime, new Vector3(40, 0, 20), Quaternion.identity)).GetComponent<enAi>();
		Host.Step();
		Assert.True(en.hp < 1);
		Host.Step(50);
		// Sinking is expected at 0.01 per step, so fifty steps reach y = -0.5.
		Assert.Equal(-0.5f, en.transform.position.y, 3);
		Host.Step(51);
		// Fifty-one more steps carry it past one unit down, and by then it has been destroyed.
		Assert.True(en == null);
	}
}
