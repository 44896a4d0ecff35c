// 001_part's multiplayer RPG: the lobby (MultiplayerMenu) and the "MultiMap" scene (PlayerScript, Multiplayer, RPGCamera,
// Spawn, Monster, spells), on the stand-in's legacy networking (the game's port 24041 on this machine).
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

/// <summary>
/// Tests the multiplayer lobby and the "MultiMap" scene through the Host harness. The lobby tests
/// build a bare Engine and MultiplayerMenu, press Host or Join, and check the recorded level loads,
/// the Engine's flags, the saved addresses and Network's server or client state. Joining is checked
/// against a real TcpListener on the loopback port 24041. Map tests go through StartMap, whose load
/// hook builds the map. They then drive the hero with touches, mouse and spell clicks, send
/// messages such as GetHit and GetExp, and check HP, animations, drawn texts, saved stats, monster
/// counts and remote players. The hero, the Multiplayer object and the monster template are kept in
/// fields for the tests to reach.
/// </summary>
public class MultiplayerTests : World
{
	/// <summary>
	/// RPGCamera keeps the camera at hero position + this offset; BuildMap turns the camera to look
	/// back along it at the hero.
	/// </summary>
	static readonly Vector3 CamOffset = new Vector3(20.5f, 34, -14);
	/// <summary>
	/// Level names loaded since the test began; the hook appends each one and builds the map when
	/// "MultiMap" loads.
	/// </summary>
	readonly List<string> loaded = new List<string>();
	PlayerScript hero;
	Multiplayer mp;
	/// <summary>
	/// The monster template that Spawn and Place both clone.
	/// </summary>
	Transform monster;

	public MultiplayerTests()
	{
		Host.OnLevelLoad = name => { loaded.Add(name); if (name == "MultiMap") BuildMap(); };
	}

	// --- scenes ---

	static MPEngine Engine()
	{
		return new GameObject("Engine").AddComponent<MPEngine>();
	}

	static void BuildLobby()
	{
		Engine();
		new GameObject("Lobby").AddComponent<MultiplayerMenu>();
	}

	static GameObject Prefab(string path, string name, string tag, params System.Type[] parts)
	{
		GameObject go = new GameObject(name) { tag = tag };
		foreach (System.Type t in parts)
			go.AddComponent(t);
		// Without gravity, cloned spells and monsters stay on the plane where they are put.
		if (go.rigidbody != null)
			go.rigidbody.useGravity = false;
		return Host.Asset(path, go);
	}

	void BuildMap()
	{
		new GameObject("Terrain").AddComponent<Terrain>();
		Prefab("PointEff", "PointEff", "Untagged", typeof(EffectScript));
		Prefab("AudioSource", "AudioSource", "Untagged", typeof(AudioSource));
		Prefab("spells/Fireball", "Fireball", "Untagged", typeof(Collider), typeof(Rigidbody));
		Prefab("spells/Lightningball", "Lightningball", "Untagged", typeof(Collider), typeof(Rigidbody));
		GameObject rpc = new GameObject("Multiplayer");
		rpc.AddComponent<NetworkView>();
		mp = rpc.AddComponent<Multiplayer>();
		// Remote players are cloned from this template and named after the player ID sent in the
		// RPC.
		mp.otherPlayer = Prefab(null, "otherPlayer", "otherPlayer", typeof(Animation), typeof(otherPlayerScript)).transform;
		GameObject h = new GameObject("Hero") { tag = "Player" };
		h.AddComponent<Animation>();
		h.AddComponent<Collider>();
		hero = h.AddComponent<PlayerScript>();
		// The hero sends its RPCs through the Multiplayer object's NetworkView.
		hero.RpcTarget = rpc;
		hero.HP = hero.MaxHP = 11;
		hero.Level = 1;
		hero.NextLevel = 21;
		// Drawn over a spell slot while that spell cools down; the Hourglass helper looks for it.
		hero.hourglass = (Texture2D)Resources.Load("hourglass", typeof(Texture2D));
		GameObject target = new GameObject("MoveTarget");
		target.transform.parent = h.transform;
		// Child object kept 3 units ahead of the hero.
		target.transform.localPosition = new Vector3(0, 0, 3);
		GameObject cam = new GameObject("Main Camera") { tag = "MainCamera" };
		cam.AddComponent<Camera>();
		cam.AddComponent<RPGCamera>().Player = h.transform;
		cam.transform.rotation = Quaternion.LookRotation(-CamOffset);
		// Tagged "mobile" with a rigidbody. Its numbers drive the monster test: 3 damage per hit,
		// reach 2, 5 experience on death.
		GameObject m = Prefab(null, "Monster", "mobile", typeof(Animation), typeof(Collider), typeof(Rigidbody), typeof(Monster));
		Monster ms = m.GetComponent<Monster>();
		ms.HP = 10; ms.Speed = 1; ms.HitDistance = 2; ms.Damage = 3; ms.Experience = 5;
		ms.Sound_Attack = "hit"; ms.Sound_Die = "die";
		monster = m.transform;
		GameObject spawn = new GameObject("Spawn");
		// Monsters() searches within 100 of this point, so it counts everything the spawner makes.
		spawn.transform.position = new Vector3(60, 0, 0);
		spawn.AddComponent<Spawn>().creature = monster;
	}

	// The single-player map as the main menu starts it: "Engine" (IsMultiplayer 0) then the level.
	void StartMap()
	{
		Engine();
		// The step runs Engine's first frame before the map loads. The two steps after the load
		// run the map's first frames, which name the hero and start the server.
		Host.Step();
		Application.LoadLevel("MultiMap");
		Host.Step(2);
	}

	static TcpListener Listen()
	{
		TcpListener l = new TcpListener(IPAddress.Loopback, 24041);
		// A taken port fails the test at once with a message, instead of a confusing later result.
		try { l.Start(); }
		catch (SocketException e) { Assert.Fail("port 24041 (the game's) is taken on this machine: " + e.Message); }
		return l;
	}

	static void ClickSpell(int slot)
	{
		// Screen points of the spell column: slot 0 at y 75, slot 1 at 225, slot 2 at 374 (one
		// less than 75 + 300).
		Host.ClickAt(new Vector2(939, 75 + 150 * slot - (slot == 2 ? 1 : 0)));
	}

	static bool Hourglass(int slot)
	{
		// Hourglass tops match the slots: y 0, 150 and 299.
		return Host.Drawn.Any(d => d.text == "hourglass" && d.rect.y == (slot == 2 ? 299 : 150 * slot));
	}

	Monster Place(Vector3 at, float speed, float hitDistance)
	{
		// A clone of the template, with speed and reach set per test; speed 0 and reach 0 keep a
		// target still.
		Monster m = ((Transform)Object.Instantiate(monster, at, Quaternion.identity)).GetComponent<Monster>();
		m.Speed = speed;
		m.HitDistance = hitDistance;
		return m;
	}

	static List<GameObject> Monsters()
	{
		return Physics.OverlapSphere(new Vector3(60, 0, 0), 100).Where(c => c.GetComponent<Monster>() != null).Select(c => c.gameObject).ToList();
	}

	// --- lobby ---

	[Fact]
	public void LobbyHostLoadsTheMapAsServer()
	{
		BuildLobby();
		Host.Step();
		Host.Click("Host");
		Assert.Equal(new[] { "MultiMap" }, loaded);
		MPEngine engine = GameObject.Find("Engine").GetComponent<MPEngine>();
		Assert.Equal(1, engine.IsMultiplayer);
		Assert.Equal(0, engine.IsClient);
		Host.Step();
		Assert.True(Network.isServer, "the host's map listens on 24041 (is the port taken on this machine?)");
		Assert.False(Network.isClient);
	}

	[Fact]
	public void LobbyJoinsATypedAddressSavesItAndLoadsTheMapAsClient()
	{
		TcpListener listener = Listen();
		try
		{
			PlayerPrefs.SetString("IP0", "192.168.0.7");
			PlayerPrefs.SetString("IP1", "192.168.0.8");
			PlayerPrefs.SetString("IP2", "192.168.0.9");
			BuildLobby();
			Host.TypedText = "";
			Host.Step();
			Host.Click("Join");
			Host.Step();
			Assert.Equal("Connection failed!", Host.Drawn.Single(d => d.kind == "TextField").text);
			// An empty address is reported as failed without any connection attempt reaching the
			// listener.
			Assert.False(listener.Pending());
			Host.TypedText = "127.0.0.1";
			Host.Step();
			Host.Click("Join");
			Assert.Empty(loaded);
			// Join loads nothing until the connection is accepted; the next step then shows
			// "Loading..." and loads the map.
			listener.AcceptTcpClient().Dispose();
			Host.Step();
			Assert.True(Host.Shown("Loading..."));
			Assert.Equal(new[] { "MultiMap" }, loaded);
			// The joined address becomes IP0 and the older ones shift down; the old IP2 falls off
			// the end.
			Assert.Equal(new[] { "127.0.0.1", "192.168.0.7", "192.168.0.8" }, new[] { "IP0", "IP1", "IP2" }.Select(k => PlayerPrefs.GetString(k)));
			MPEngine engine = GameObject.Find("Engine").GetComponent<MPEngine>();
			Assert.Equal("127.0.0.1", engine.IP);
			Assert.Equal(1, engine.IsClient);
			Assert.Equal(1, engine.IsMultiplayer);
			Host.Step();
			Assert.True(listener.Pending());
			Assert.True(Network.isClient);
			Assert.False(Network.isServer);
		}
		finally
		{
			listener.Stop();
		}
	}

	[Fact]
	public void LobbySavedAddressButtonsAndAFailedConnectThenReturnToMenu()
	{
		Listen().Stop();
		PlayerPrefs.SetString("IP0", "127.0.0.1");
		PlayerPrefs.SetString("IP1", "192.168.0.8");
		BuildLobby();
		Host.Step();
		Assert.True(Host.Shown("Saved Connections :"));
		GUIControl saved = Host.Drawn.Single(d => d.kind == "Button" && d.text == "192.168.0.8");
		// Saved buttons sit under the heading; the second one's top is 600 / 1.75 ≈ 342.86.
		Assert.Equal(600 / 1.75f, saved.rect.y);
		Host.Click("127.0.0.1");
		Host.Step();
		Assert.Equal("Connection failed!", Host.Drawn.Single(d => d.kind == "TextField").text);
		Assert.Empty(loaded);
		Assert.Equal("127.0.0.1", PlayerPrefs.GetString("IP0"));
		Host.Click("Return to Menu");
		Assert.Equal(new[] { "MainMenu" }, loaded);
		Assert.Null(GameObject.Find("Engine"));
	}

	// --- map ---

	[Fact]
	public void MapStartNamesTheHeroStartsAServerAndLoadsTheSavedStats()
	{
		PlayerPrefs.SetFloat("CharLevel", 3);
		PlayerPrefs.SetFloat("CharMaxHP", 19);
		PlayerPrefs.SetFloat("CharExperience", 7);
		PlayerPrefs.SetFloat("CharNextLevel", 47);
		StartMap();
		Assert.StartsWith("Player", hero.gameObject.name);
		Assert.Equal(hero.gameObject.name, NetworkHelper.PlayerID);
		Assert.True(Network.isServer, "single player listens on 24041 (is the port taken on this machine?)");
		// Stats come from the saved floats, and HP starts at the saved maximum (19), overriding
		// BuildMap's 11.
		Assert.Equal(new float[] { 3, 19, 19, 7, 47 }, new[] { hero.Level, hero.HP, hero.MaxHP, hero.Experience, hero.NextLevel });
		Assert.True(hero.animation.IsPlaying("idle"));
	}

	[Fact]
	public void TouchWalksMouseRunsAndTheSpellColumnStops()
	{
		StartMap();
		Camera cam = Camera.main;
		Vector3 near = new Vector3(-3, 0, 3), far = new Vector3(-10, 0, -10);
		Host.Touch(0, cam.WorldToScreenPoint(near));
		// A held touch walks toward the touched ground point: after 25 frames the hero is about
		// 2.5 units along that direction.
		Host.Step(25);
		Assert.True(hero.animation.IsPlaying("walk"));
		Assert.Equal(2.5f, hero.transform.position.magnitude, 1);
		Assert.True(Vector3.Angle(near, hero.transform.position) < 1);
		Host.Release(0);
		Host.Step();
		Vector3 stop = hero.transform.position;
		// Touches on the spell column, around x 900, do not move the hero.
		Host.Touch(0, new Vector2(900, 300));
		Host.Step(10);
		Assert.Equal(stop, hero.transform.position);
		Host.Release(0);
		Host.Step();
		// With mouse control, a held right button runs; 25 frames cover about 6 units, so running
		// is faster than walking.
		hero.TouchScreenOrMouse = 1;
		Host.Mouse(cam.WorldToScreenPoint(stop + far));
		Host.MouseButton(1, true);
		Host.Step(25);
		Assert.True(hero.animation.IsPlaying("run"));
		Assert.Equal(6f, (hero.transform.position - stop).magnitude, 1);
		Assert.True(Vector3.Angle(far, hero.transform.position - stop) < 1);
	}

	[Fact]
	public void RPGCameraKeepsItsOffsetFromTheHero()
	{
		GameObject h = new GameObject("Hero");
		GameObject cam = new GameObject("Main Camera");
		cam.AddComponent<RPGCamera>().Player = h.transform;
		h.transform.position = new Vector3(4, 1, -7);
		Host.Step();
		Assert.Equal(h.transform.position + CamOffset, cam.transform.position);
	}

	[Fact]
	public void SpellButtonsCastWithCooldownsFireballAndStormHurtHealHeals()
	{
		StartMap();
		Monster a = Place(new Vector3(0, 0, 10), 0, 0), b = Place(new Vector3(3, 0, 10), 0, 0), c = Place(new Vector3(0, 0, 18), 0, 0);
		Host.Step();
		ClickSpell(0);
		Assert.True(hero.animation.IsPlaying("spellcast"));
		Host.Step();
		Assert.True(Hourglass(0) && !Hourglass(1));
		Host.Run(1);
		// The fireball took 1 HP from a only. The storm then took 6 from a and 3 from b; c, 8
		// units further, is untouched.
		Assert.Equal(new float[] { 9, 10, 10 }, new[] { a.HP, b.HP, c.HP });
		Assert.NotNull(GameObject.Find("Explosion(Clone)"));
		Host.Run(1.1f);
		Assert.False(Hourglass(0));
		ClickSpell(1);
		Host.Run(1);
		Assert.True(Hourglass(1));
		Assert.Equal(new float[] { 3, 7, 10 }, new[] { a.HP, b.HP, c.HP });
		// 11 − 5 = 6 HP, and the heal's +2 brings it to 8 without touching the monster.
		hero.SendMessage("GetHit", 5f);
		ClickSpell(2);
		Host.Step(2);
		Assert.Equal(8, hero.HP);
		Assert.True(Host.Shown("+2 Heal!") && Hourglass(2));
		Assert.Equal(3, a.HP);
		// Four seconds clear both the storm's and the heal's hourglasses.
		Host.Run(4);
		Assert.False(Hourglass(1) || Hourglass(2));
	}

	[Fact]
	public void HurtShowsDamageDeathRespawnsAtTheSpawnPointFiveSecondsLater()
	{
		StartMap();
		hero.transform.position = new Vector3(5, 0, 0);
		hero.SendMessage("GetHit", 4f);
		Host.Step();
		// 11 − 4 = 7, shown as "-4" with blood. The next hit of 10 takes HP below zero and kills
		// the hero.
		Assert.Equal(7, hero.HP);
		Assert.True(Host.Shown("-4"));
		Assert.NotNull(GameObject.Find("blood(Clone)"));
		hero.SendMessage("GetHit", 10f);
		Host.Step();
		Assert.Equal(1, hero.Died);
		Assert.True(hero.animation.IsPlaying("die"));
		// Death puts all three slots on cooldown. Respawn comes between 4.9 and 5.1 s later, at
		// the origin with full HP.
		Assert.True(Hourglass(0) && Hourglass(1) && Hourglass(2));
		Host.Run(4.9f);
		Assert.Equal(1, hero.Died);
		Host.Run(0.2f);
		Assert.Equal(0, hero.Died);
		Assert.Equal(11, hero.HP);
		Assert.Equal(Vector3.zero, hero.transform.position);
		Assert.NotNull(GameObject.Find("resurrect(Clone)"));
	}

	[Fact]
	public void ExperienceLevelsUpSavesAndTheStatsPanelReturnsToMenu()
	{
		StartMap();
		hero.SendMessage("GetExp", 8f);
		Assert.Equal(8, PlayerPrefs.GetFloat("CharExperience"));
		hero.SendMessage("GetExp", 17f);
		// 8 + 17 = 25 passes NextLevel 21, so 4 experience carries over. Level and MaxHP (11 → 14)
		// change only between 0.9 and 1.1 s later.
		Assert.Equal(4, hero.Experience);
		Host.Run(0.9f);
		Assert.Equal(1, hero.Level);
		Host.Run(0.2f);
		Assert.Equal(new float[] { 2, 14, 14, 21 }, new[] { hero.Level, hero.HP, hero.MaxHP, hero.NextLevel });
		Assert.True(Host.Shown("LEVEL UP!"));
		Assert.Contains("levelup", Host.Played(GameObject.Find("AudioSource(Clone)").audio));
		Assert.Equal(new float[] { 2, 14, 4, 21 }, new[] { "CharLevel", "CharMaxHP", "CharExperience", "CharNextLevel" }.Select(PlayerPrefs.GetFloat));
		// Opens the stats panel from the spell column's bottom spot. "Return to Menu" there stops
		// the server, removes Engine and loads "MainMenu".
		Host.ClickAt(new Vector2(939, 525));
		Host.Step();
		Assert.True(Host.Shown("14/14") && Host.Shown("2") && Host.Shown("4/21"));
		Host.Click("Return to Menu");
		Assert.False(Network.isServer);
		Assert.Null(GameObject.Find("Engine"));
		Assert.Equal(new[] { "MultiMap", "MainMenu" }, loaded);
	}

	[Fact]
	public void MonsterChasesWithinTwentyHitsEveryTwoSecondsOrMoreAndGivesExperienceOnDeath()
	{
		StartMap();
		Monster near = Place(new Vector3(0, 0, 8), 1, 2), away = Place(new Vector3(-25, 0, 0), 1, 2);
		Host.Run(1.5f);
		Assert.True(near.animation.IsPlaying("run"));
		Assert.True(near.transform.position.z < 8);
		int frames = 0;
		// Waits at most 400 frames for the first hit (11 → 8). No new hit comes in the next 1.9 s,
		// and two more land within 4 s.
		while (hero.HP == 11 && frames++ < 400)
			Host.Step();
		Assert.Equal(8, hero.HP);
		Assert.True(near.animation.IsPlaying("attack"));
		Host.Run(1.9f);
		Assert.Equal(8, hero.HP);
		Host.Run(4);
		Assert.True(hero.HP <= 5);
		// A monster 25 units away never moves, as it is outside the 20-unit chase range.
		Assert.Equal(new Vector3(-25, 0, 0), away.transform.position);
		GameObject body = near.gameObject;
		int alive = NetworkHelper.TotalNPC;
		near.SendMessage("GetHit", 100f);
		Host.Step();
		Assert.Equal(5, hero.Experience);
		// A kill gives the hero the monster's 5 experience, lowers TotalNPC by one and removes the
		// body five seconds later.
		Assert.Equal(alive - 1, NetworkHelper.TotalNPC);
		Assert.True(Host.Shown("+5 EXP!"));
		Assert.True(body.animation.IsPlaying("die"));
		Host.Run(5);
		Assert.True(body == null);
	}

	[Fact]
	public void SpawnKeepsAtMostFiveAndNoneWhereOneStandsWithinFifteen()
	{
		StartMap();
		Assert.Empty(Monsters());
		// The first monster appears within ten seconds at the spawn point. None is added while one
		// stands within 15 of it, even after 60 s.
		Host.Run(10);
		List<GameObject> first = Monsters();
		Assert.Single(first);
		Assert.Equal(new Vector3(60, 0, 0), first[0].transform.position);
		Assert.Equal(1, NetworkHelper.TotalNPC);
		Host.Run(60);
		Assert.Single(Monsters());
		// At 16 units away the spot counts as clear, so a second monster comes within 55 s.
		first[0].transform.position = new Vector3(60, 0, 16);
		Host.Run(55);
		Assert.Equal(2, Monsters().Count);
		Assert.Equal(2, NetworkHelper.TotalNPC);
		Monsters().ForEach(m => m.transform.position += new Vector3(0, 0, 40));
		// Forcing the count to 5 stops spawning even though the spot is empty.
		NetworkHelper.TotalNPC = 5;
		Host.Run(60);
		Assert.Equal(2, Monsters().Count);
	}

	[Fact]
	public void OtherPlayersAppearMoveAnimateAndLeaveTwoSecondsAfterTheirLastUpdate()
	{
		StartMap();
		NetworkView view = mp.networkView;
		// MPUpdate or SendPlayerTransform for an unknown ID clones otherPlayer under that name at
		// the sent pose.
		view.RPC("MPUpdate", RPCMode.All, "Player77", new Vector3(5, 0, 5));
		view.RPC("SendPlayerTransform", RPCMode.All, "Player88", new Vector3(1, 0, 1), Quaternion.Euler(0, 90, 0));
		GameObject other = GameObject.Find("Player77");
		Assert.Equal(new Vector3(5, 0, 5), other.transform.position);
		Assert.Equal(Quaternion.Euler(0, 90, 0), GameObject.Find("Player88").transform.rotation);
		view.RPC("SendPlayerTransform", RPCMode.All, "Player77", new Vector3(6, 0, 7), Quaternion.identity);
		view.RPC("PlayAnim", RPCMode.All, "Player77", "walk", Vector3.zero);
		Assert.Equal(new Vector3(6, 0, 7), other.transform.position);
		Assert.True(other.animation.IsPlaying("walk"));
		// Each update resets a two-second timer. Player88, last updated at 0 s, is gone by 3 s;
		// Player77, updated at 1.5 s, is still there at 3.0 s and gone by 3.6 s.
		Host.Run(1.5f);
		view.RPC("MPUpdate", RPCMode.All, "Player77", new Vector3(6, 0, 7));
		Host.Run(1.5f);
		Assert.NotNull(GameObject.Find("Player77"));
		Assert.Null(GameObject.Find("Player88"));
		Host.Run(0.6f);
		Assert.Null(GameObject.Find("Player77"));
	}
}
