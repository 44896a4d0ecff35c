// The host's part for the dungeon, field and village scenes: "DungeonSet", the player rig "Player" and the anchor
// objects, built as the engine would load them, with blank placeholders for the inspector's assets.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Rig
{
	// Every level that guiDungeonSet places the hero from: each scene holds an anchor object of that name.
	public static readonly string[] Levels = {
		"Dungeon of Witch 4th", "Dungeon of Witch 3rd", "Dungeon of Witch 2nd", "Dungeon of Witch 1st", "Wood of Witch",
		"Karon Village", "Karon Palace 1st", "Karon Palace 2nd", "Karon Palace 3rd", "Karon Palace 4th", "Forgotten Cemetery",
		"Underground Cemetery 1st", "Underground Cemetery 2nd", "Underground Cemetery 3rd", "Underground Cemetery 4th",
		"Land of Ice", "Cristal Village", "Cristal Palace 1st", "Cristal Palace 2nd", "Cristal Palace 3rd", "Cristal Palace 4th",
		"Swamp of Witch", "Tower of Witch 1st", "Tower of Witch 2nd", "Tower of Witch 3rd", "Tower of Witch 4th", "Plain of Death",
		"Tower of Death 1st", "Tower of Death 2nd", "Tower of Death 3rd", "Tower of Death 4th", "Holy Road", "Holy Village",
		"Holy Castle 1st", "Holy Castle 2nd", "Holy Castle 3rd", "Holy Castle 4th", "Floating Mountain", "Floating Tower 1st",
		"Floating Tower 2nd", "Floating Tower 3rd", "Floating Tower 4th" };

	// The empty equipment the game starts with; tests add the items they use.
	public static readonly string[] Empties = { "emptyWeapon:weapon", "emptyHat:hat", "emptyHair:hair", "emptyMakeup:makeup",
		"emptyTatoo:tatoo", "emptyCloth:cloth", "emptyGlove:glove", "emptyShoes:shoes", "emptyPendant:pendant", "emptySkill:skill" };
	static string[] items = new string[0];
	static Action<string> extra;

	// A first run's save, as the game writes it: StartGame's defaults after a language is chosen.
	public static void NewSave()
	{
		Host.OnLevelLoad = level => { };
		new GameObject("StartGame").AddComponent<StartGame>();
		Host.Step();
		Host.Click("English");
	}

	// Loads a level through Application.LoadLevel, the hook building its scene (and every later level's), and runs
	// its first frame. Items are the inventory's definitions, "name:type" or "name:weapon:wepType" (the empty
	// ones are always there); extra adds a test's own objects to each scene built.
	public static void Load(string level, Action<string> extra = null, params string[] items)
	{
		Rig.items = items;
		Rig.extra = extra;
		Host.OnLevelLoad = Build;
		Application.LoadLevel(level);
		Host.Step();
	}

	public static InventoryItem Item(string definition)
	{
		string[] d = definition.Split(':');
		InventoryItem item = new InventoryItem { itemName = d[0], type = (itemType)Enum.Parse(typeof(itemType), d[1]), eng = d[0], kor = d[0], jpn = d[0],
			engInform = d[0] + " inform", korInform = d[0] + " inform", jpnInform = d[0] + " inform" };
		if (d.Length > 2)
			item.wepType = (weaponType)Enum.Parse(typeof(weaponType), d[2]);
		return item;
	}

	public static void Build(string level)
	{
		GameObject player = New("Player", null);
		GameObject hero = New("Hero", player, typeof(CharacterController), typeof(Animation), typeof(AudioSource));
		hero.tag = "Player";
		hero.layer = 2; // Ignore Raycast, with its Line: the companion's and the enemies' sight lines end at the hero.
		foreach (string p in new[] { "speed", "critical", "attack", "shild" })
			New(p, hero, typeof(ParticleSystem));
		New("symmetry", hero);
		New("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Neck/Bip01 Head", hero);
		New("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Neck/Bip01 R Clavicle/Bip01 R UpperArm/Bip01 R Forearm/Bip01 R Hand/Bip01 R Finger1/Bip01 R Finger11/Particle",
			hero, typeof(ParticleEmitter), typeof(Renderer));
		GameObject body = New("body", hero, typeof(SkinnedMeshRenderer));
		body.renderer.materials = new[] { new Material(), new Material(), new Material(), new Material(), new Material() };

		GameObject mouse = New("Mouse", player, typeof(CharacterController), typeof(Animation));
		New("RABBIT_/RABBIT_ Pelvis", mouse);
		New("RABBIT", mouse, typeof(Renderer));

		GameObject camera = New("Camera", player, typeof(Camera), typeof(AudioSource));
		camera.tag = "MainCamera";
		New("box1", camera, typeof(Collider));
		GameObject map = New("MapCamera", player, typeof(Camera), typeof(AudioSource));
		Blank(map.AddComponent<camMinimap>());

		GameObject controls = New("Controls", player);
		GameObject thumbArea = New("ThumbArea", controls, typeof(GUITexture)), thumb = New("Thumb", controls, typeof(GUITexture));
		GameObject joystick = New("JoystickCircle", controls, typeof(GUITexture));
		guiJoystick joy = joystick.AddComponent<guiJoystick>();
		joy.guiThumbArea = thumbArea.guiTexture;
		joy.guiThumbFinger = thumb.guiTexture;
		GameObject camArea = New("CamArea", controls, typeof(GUITexture));
		guiJoystickCam joyCam = camArea.AddComponent<guiJoystickCam>();
		joyCam.transformThumbArea = camArea.transform;
		joyCam.transformThumbFinger = New("CamThumb", controls, typeof(GUITexture)).transform;
		New("Bt0", controls, typeof(GUITexture));
		GameObject[] attack = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			attack[i] = New("Bt" + "ABC"[i], controls, typeof(GUITexture));
			GameObject icon = New("Icon" + "ABC"[i], controls, typeof(GUITexture));
			icon.guiTexture.texture = new Texture2D { name = "emptySkill" };
			Blank(attack[i].AddComponent<guiBtAttack>()).textureTransform = icon.transform;
		}
		GameObject lever = New("BtLever", controls, typeof(GUITexture), typeof(AudioSource));
		New("a", lever, typeof(GUITexture));
		Blank(lever.AddComponent<guiBtLever>());
		Blank(New("BtAction", controls, typeof(GUITexture), typeof(AudioSource)).AddComponent<guiBtAction>());
		GameObject compass = New("BtCompass", controls, typeof(GUITexture), typeof(AudioSource));

		camAction cam = camera.AddComponent<camAction>();
		Blank(compass.AddComponent<guiBtCompass>()).cam = cam;
		hrAction hr = Blank(hero.AddComponent<hrAction>());
		Blank(mouse.AddComponent<hrMouse>());
		GameObject line = New("Line", hero, typeof(Collider));
		line.collider.isTrigger = true;
		line.layer = 2;
		line.collider.size = new Vector3(20, 4, 20);
		Blank(line.AddComponent<guiLine>());

		GameObject inventory = New("Inventory", player, typeof(AudioSource));
		SleekInventory sleek = Blank(inventory.AddComponent<SleekInventory>());
		sleek.cam = camera;
		sleek.hero = hero;
		sleek.textureBody = body;
		List<InventoryItem> defs = new List<InventoryItem>();
		foreach (string d in Empties)
			defs.Add(Item(d));
		foreach (string d in items)
			defs.Add(Item(d));
		sleek.items = defs.ToArray();
		sleek.aButton = controls.transform.Find("IconA").guiTexture;
		sleek.bButton = controls.transform.Find("IconB").guiTexture;
		sleek.cButton = controls.transform.Find("IconC").guiTexture;

		// Built after the rig, so that guiDungeonSet starts after camAction and hrMouse, whose Start put the camera
		// and the companion at their menu spots: guiDungeonSet's placement is the one that holds.
		GameObject set = New("DungeonSet", null, typeof(AudioSource));
		hr._fadeScript = Blank(set.AddComponent<guiFadeInOut>());
		set.AddComponent<guiDungeonSet>();

		GameObject device = New("Device", null);
		Blank(New("doorNext", device, typeof(Collider)).AddComponent<bgDoorNext>());
		for (int i = 0; i < Levels.Length; i++)
			New(Levels[i], null).transform.position = new Vector3(10 * i, 0, 5);
		for (int i = 1; i <= 5; i++)
			New("spot" + i, device).transform.position = new Vector3(-10 * i, 0, -5);
		if (extra != null)
			extra(level);
	}

	// A new object (and the path's objects below it) under parent, carrying these components.
	public static GameObject New(string path, GameObject parent, params Type[] components)
	{
		Transform at = parent == null ? null : parent.transform;
		GameObject go = null;
		foreach (string part in path.Split('/'))
		{
			Transform found = at == null ? null : at.Find(part);
			go = found != null ? found.gameObject : new GameObject(part);
			if (found == null && at != null)
				go.transform.parent = at;
			at = go.transform;
		}
		foreach (Type t in components)
			go.AddComponent(t);
		return go;
	}

	// The inspector's data as blank placeholders: each unset clip or texture named after its field, and each text
	// array filled with texts that name themselves ("mouseEng[3]").
	public static T Blank<T>(T script) where T : MonoBehaviour
	{
		for (Type t = script.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
			{
				object v = f.GetValue(script);
				if (v == null && (f.FieldType == typeof(AudioClip) || f.FieldType == typeof(Texture) || f.FieldType == typeof(Texture2D)))
				{
					UnityEngine.Object o = (UnityEngine.Object)Activator.CreateInstance(f.FieldType == typeof(Texture) ? typeof(Texture2D) : f.FieldType);
					o.name = f.Name;
					f.SetValue(script, o);
				}
				else if (f.FieldType == typeof(string[]) && (v == null || ((string[])v).Length == 0))
				{
					string[] texts = new string[400];
					for (int i = 0; i < texts.Length; i++)
						texts[i] = f.Name + "[" + i + "]";
					f.SetValue(script, texts);
				}
			}
		return script;
	}

	public static T Get<T>(string path) where T : Component
	{
		return GameObject.Find(path).GetComponent<T>();
	}
}
