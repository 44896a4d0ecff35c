// The demos in 001_part (issue 12): devils and priest, character viewer, menus, first-person controller.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// Builds each demo's scene in code, registering prefabs through Host.Asset, then drives it with
/// frames, mouse, axes, keys and GUI clicks. The devils-and-priest tests set up a camera holding
/// SCR_devilExampleScene, with a priest prefab and four devil prefabs that share one effects array.
/// They follow the fight by reading the private fields "hp", "devil" and "action" through
/// reflection, and Until steps frames until a condition holds. The character viewer, set dressing,
/// menu and first-person tests each build their own small scene the same way.
/// </summary>
public class DemoTests : World
{
	// --- devils and priest: the scene as the editor holds it ---

	static GameObject Obj(string name, GameObject parent = null)
	{
		// The object is created at the root and reparented only when a parent is given.
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>
	/// Builds the particle prefabs from the shared effects array, with an animator only when asked;
	/// like every prefab in this part, it goes through Host.Asset with no path.
	/// </summary>
	static GameObject Particles(string name, bool animator)
	{
		GameObject go = Obj(name);
		go.AddComponent<ParticleEmitter>();
		if (animator)
			go.AddComponent<ParticleAnimator>();
		return Host.Asset(null, go);
	}

	static GameObject Trail(string name, GameObject parent = null)
	{
		GameObject go = Obj(name, parent);
		go.AddComponent<TrailRenderer>();
		go.AddComponent<SCR_attackTrail>();
		return go;
	}

	/// <summary>
	/// Type 0 builds the meteor, with a spray emitter child; any other type builds the barb, with a
	/// trail child. Both carry a trigger collider and a kinematic body.
	/// </summary>
	static GameObject Projectile(string name, int type)
	{
		GameObject go = Obj(name);
		go.AddComponent<Renderer>();
		go.AddComponent<Collider>().isTrigger = true;
		go.AddComponent<Rigidbody>().isKinematic = true;
		go.AddComponent<SCR_devilProjectile>().type = type;
		if (type == 0)
			Obj("meteorSpray", go).AddComponent<ParticleEmitter>();
		else
			Trail("barbTrail", go);
		return Host.Asset(null, go);
	}

	static GameObject Devil(int type, GameObject[] fx)
	{
		GameObject go = Obj("devil" + type);
		go.AddComponent<Animation>();
		SCR_devil d = go.AddComponent<SCR_devil>();
		d.type = type;
		d.effectObj = fx;
		// Only types 0 and 2 get a projectile; types 1 and 3 get null, and the first test treats
		// those odd types as melee.
		d.projectileObj = type == 0 ? Projectile("meteor", 0) : type == 2 ? Projectile("barb", 1) : null;
		go.AddComponent<SCR_sinkUnder>().shakeScale = 0.1f;
		// The bone chain pelvis → spine → arms → hand gives the attack trail a hand to ride; the
		// test checks the trail's grandparent is the striking arm.
		GameObject spine = Obj("BONE_spine", Obj("BONE_pelvis", go));
		GameObject armL = Obj("BONE_armLeft", spine);
		Obj("BONE_hand", armL);
		// The charge emitter starts off under the left arm.
		Obj("meteorCharge", armL).AddComponent<ParticleEmitter>().emit = false;
		Obj("BONE_hand", Obj("BONE_armRight", spine));
		return Host.Asset(null, go);
	}

	static SCR_devilExampleScene DevilScene()
	{
		GameObject priest = Obj("priest");
		priest.AddComponent<Animation>();
		priest.AddComponent<SCR_priest>();
		priest.AddComponent<SCR_sinkUnder>();
		Collider c = priest.AddComponent<Collider>();
		c.size = new Vector3(1, 2, 1);
		c.center = new Vector3(0, 1, 0);
		GameObject[] fx = { Particles("emerge", true), Particles("blood", true), Host.Asset(null, Trail("trail")), Particles("spark", false) };
		GameObject cam = Obj("Main Camera");
		// The MainCamera tag lets Camera.main find this camera.
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		SCR_devilExampleScene s = cam.AddComponent<SCR_devilExampleScene>();
		s.priestObj = Host.Asset(null, priest);
		// All four devils get the same fx array, in the order emerge, blood, trail, spark.
		s.devilObj = Enumerable.Range(0, 4).Select(t => Devil(t, fx)).ToArray();
		s.texArrowLeft = new Texture2D { name = "arrowLeft" };
		s.texArrowRight = new Texture2D { name = "arrowRight" };
		// One frame is stepped before returning, so the first test finds the priest at the origin
		// and the type label already drawn.
		Host.Step();
		return s;
	}

	static T Field<T>(object o, string name)
	{
		// A wrong field name makes GetField return null and GetValue throw; a wrong T throws on
		// the cast.
		return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
	}

	static GameObject Priest()
	{
		// Instantiated prefabs carry the "(Clone)" suffix, so the priest is found by that name.
		return GameObject.Find("priest(Clone)");
	}

	static int Hp()
	{
		return Field<int>(Priest().GetComponent<SCR_priest>(), "hp");
	}

	static GameObject[] Devils(SCR_devilExampleScene scene)
	{
		// The scene's devil array keeps empty slots, and they are dropped here.
		return Field<GameObject[]>(scene, "devil").Where(d => d != null).ToArray();
	}

	// Steps frames until the condition holds (at most the given seconds), and returns the frames stepped.
	static int Until(Func<bool> done, float seconds)
	{
		// The frame budget is seconds / FrameTime; for example 1.1 s at 0.02 s per frame allows 55
		// checks. The return is the number of frames stepped before the condition held, 0 if it
		// already held.
		for (int i = 0; i < seconds / Host.FrameTime; i++)
		{
			if (done())
				return i;
			Host.Step();
		}
		// After the last step the condition is checked once more; if it became true only then, the
		// method returns -1, otherwise the assert fails with "timed out".
		Assert.True(done(), "timed out");
		return -1;
	}

	[Fact]
	public void EachDevilEmergesWalksToThePriestAndAttacksInItsOwnWay()
	{
		SCR_devilExampleScene scene = DevilScene();
		Transform cam = scene.transform;
		Assert.Equal(new Vector3(0, 13, 19.76f), cam.position);
		Assert.True(Vector3.Angle(cam.forward, new Vector3(0, -13, -17.76f)) < 0.1f);
		Assert.Equal(Vector3.zero, Priest().transform.position);
		Assert.True(Host.Shown("Devil Type: Imp"));
		// The arrows wrap: left from Imp shows Cornugon, and right comes back to Imp before the
		// loop starts.
		Host.Click("arrowLeft");
		Assert.True(Host.Shown("Devil Type: Cornugon"));
		Host.Click("arrowRight");

		string[] prefix = { "imp_", "legionDevil_", "spinagon_", "cornugon_" };
		// The hit points each type's first hit takes from the priest; power[type] is checked
		// against the first change in hp.
		int[] power = { 3, 2, 1, 6 };
		for (int type = 0; type < 4; type++)
		{
			Assert.True(Host.Shown("Devil Type: " + new[] { "Imp", "Legion Devil", "Spinagon", "Cornugon" }[type]));
			Host.Click("Spawn Devil");
			GameObject devil = GameObject.Find("devil" + type + "(Clone)");
			Animation anim = devil.animation;
			float dist = devil.transform.position.magnitude;
			// Devils spawn between 8.75 and 18 units from the priest at the origin.
			Assert.InRange(dist, 8.75f, 18f);
			Assert.True(anim.IsPlaying(prefix[type] + "emerge"));
			// Only the Cornugon is spawned at 1.5 scale.
			Assert.Equal(type == 3 ? 1.5f : 1f, devil.transform.localScale.x);
			Until(() => anim.IsPlaying(prefix[type] + "walk"), 4);
			Assert.True(Vector3.Angle(devil.transform.forward, -devil.transform.position) < 1);
			int hp = Hp();
			Until(() => Hp() != hp, 20);
			Assert.Equal(hp - power[type], Hp());
			Assert.True(Priest().animation.IsPlaying("priest_hit1"));
			// Odd (melee) types strike from within 4.2 units; even (ranged) types from within 8.7.
			Assert.True(devil.transform.position.magnitude < (type % 2 == 1 ? 4.2f : 8.7f));
			if (type % 2 == 1)
			{
				// melee: the trail rides the hand that strikes, and a spark shows at the blow
				Assert.True(anim.IsPlaying(prefix[type] + "attack"));
				GameObject trail = GameObject.Find("trail(Clone)");
				Assert.Equal(type == 1 ? "BONE_armRight" : "BONE_armLeft", trail.transform.parent.parent.name);
				Assert.True(trail.transform.IsChildOf(devil.transform));
				Assert.NotNull(GameObject.Find("spark(Clone)"));
				Until(() => GameObject.Find("trail(Clone)") == null, 2);
			}
			else
			{
				// ranged: the projectile that struck hides and goes a second later
				GameObject shot = GameObject.Find(type == 0 ? "meteor(Clone)" : "barb(Clone)");
				Assert.False(shot.renderer.enabled);
				Until(() => shot == null, 1.1f);
			}
			// Killing puts the current devil into its hurt clip; one second passes before the
			// arrow moves to the next type.
			Host.Click("Kill 1 Devil");
			Assert.True(anim.IsPlaying(prefix[type] + "hurt"));
			Host.Run(1);
			Host.Click("arrowRight");
		}
		Assert.Equal(250 - 3 - 2 - 3 - 6, Hp());
	}

	[Fact]
	public void ThePriestFallsSinksAwayAndComesBackWhenRevived()
	{
		SCR_devilExampleScene scene = DevilScene();
		// Left from Imp selects Cornugon, so all twelve spawns are the strongest type and the
		// priest falls within the 60 s budget.
		Host.Click("arrowLeft");
		for (int i = 0; i < 12; i++)
			Host.Click("Spawn Devil");
		GameObject priest = Priest();
		Assert.False(Host.Shown("Revive Priest"));
		bool hit1 = false, hit2 = false;
		Until(() =>
		{
			hit1 |= priest.animation.IsPlaying("priest_hit1");
			// The second hit clip counts only once hp is at or below 100.
			hit2 |= priest.animation.IsPlaying("priest_hit2") && Hp() <= 100;
			return Hp() == 0;
		}, 60);
		Assert.True(hit1 && hit2);
		Assert.True(priest.animation.IsPlaying("priest_dead"));
		// The revive button appears only on the frame after death.
		Host.Step();
		Assert.True(Host.Shown("Revive Priest"));
		Host.Run(1.5f);
		// The priest stays at the origin for 1.5 s after dying, then sinks below ground and is
		// destroyed within a further 4 s.
		Assert.Equal(Vector3.zero, priest.transform.position);
		Host.Run(0.2f);
		Assert.True(priest.transform.position.y < 0);
		Until(() => priest == null, 4);
		// With the priest gone, every devil's private "action" is 0.
		Assert.All(Devils(scene), d => Assert.Equal(0, Field<int>(d.GetComponent<SCR_devil>(), "action")));
		Host.Click("Spawn Devil");
		// A devil spawned after the death waits (idle, or no clip) instead of approaching, until
		// the priest is revived.
		GameObject late = Devils(scene).Last();
		Host.Run(4);
		Vector3 waiting = late.transform.position;
		Assert.True(late.animation.IsPlaying("cornugon_idle") || !late.animation.isPlaying);
		Assert.True(Host.Shown("Revive Priest"));

		Host.Click("Revive Priest");
		Host.Step();
		Assert.False(Host.Shown("Revive Priest"));
		// Revive resets hp to 250, so the first new hit shows as hp dropping below 250; the
		// waiting devil then walks at least one unit closer.
		Until(() => Hp() < 250, 5);
		Until(() => late.animation.IsPlaying("cornugon_walk"), 3);
		Host.Run(1);
		Assert.True(late.transform.position.magnitude < waiting.magnitude - 1);
	}

	[Fact]
	public void KilledDevilsFlyBackBounceThriceAndSinkAway()
	{
		SCR_devilExampleScene scene = DevilScene();
		for (int i = 0; i < 3; i++)
			Host.Click("Spawn Devil");
		GameObject[] devils = Devils(scene);
		Host.Run(3);
		Host.Click("Kill 1 Devil");
		// "Kill 1 Devil" hits the last spawned devil; the earlier ones keep idling or walking.
		GameObject last = devils[2];
		Assert.True(last.animation.IsPlaying("imp_hurt"));
		Assert.True(devils[1].animation.IsPlaying("imp_idle") || devils[1].animation.IsPlaying("imp_walk"));
		float dist = last.transform.position.magnitude;
		List<float> ys = new List<float>();
		Until(() =>
		{
			ys.Add(last.transform.position.y);
			return last.animation.IsPlaying("imp_dead");
		}, 5);
		Host.Step();
		ys.Add(last.transform.position.y);
		// Counts local minima of the height, one per bounce. For example the heights 1, 0, 0.5, 0,
		// 0.3, 0, 0 give minima at the second, fourth and sixth samples: 3.
		Assert.Equal(3, Enumerable.Range(1, ys.Count - 2).Count(i => ys[i] < ys[i - 1] && ys[i + 1] >= ys[i]));
		// The knock-back carries the devil more than one unit further from the priest.
		Assert.True(last.transform.position.magnitude > dist + 1);
		Assert.NotNull(GameObject.Find("blood(Clone)"));
		Host.Run(1.6f);
		// The dead devil lies at ground height for 1.6 s, then sinks and is destroyed within 4 s.
		Assert.Equal(0, last.transform.position.y, 3);
		Host.Run(0.2f);
		Assert.True(last.transform.position.y < 0);
		Until(() => last == null, 4);

		GameObject second = devils[1];
		// The spawn button disappears at the cap of 30 devils.
		while (Host.Shown("Spawn Devil"))
			Host.Click("Spawn Devil");
		devils = Devils(scene);
		Assert.Equal(30, devils.Length);
		// The second devil is untouched by the spawning, so it is still the second entry.
		Assert.Same(second, devils[1]);
		Host.Click("Kill all Devils");
		// The first "Kill all" leaves the two just spawned in their emerge clip; after 0.5 s a
		// second click hurts every devil.
		Assert.True(devils[29].animation.IsPlaying("imp_emerge") && devils[28].animation.IsPlaying("imp_emerge"));
		Host.Run(0.5f);
		Host.Click("Kill all Devils");
		Assert.All(devils, d => Assert.True(d.animation.IsPlaying("imp_hurt")));
		Host.Run(9);
		Assert.All(devils, d => Assert.True(d == null));
		Assert.True(Host.Shown("Spawn Devil"));
	}

	// --- character viewer ---

	static HolsterItem Item(string name, GameObject hand, GameObject holster)
	{
		// Each item gets a renderer and offsets for its place in the hand and on the holster.
		GameObject go = Obj(name);
		go.AddComponent<Renderer>();
		HolsterItem h = go.AddComponent<HolsterItem>();
		h.handTransform = hand.transform;
		h.holsterTransform = holster.transform;
		h.handLocalPosition = new Vector3(0, 0.1f, 0);
		h.holsterLocalPosition = new Vector3(0, 0, -0.2f);
		h.holsterLocalRotation = new Vector3(0, 0, 90);
		return h;
	}

	static void Press(Vector2 at, int frames = 1)
	{
		// The button is held for the given frames, then released, and one more frame is stepped so
		// the release is processed.
		Host.Mouse(at);
		Host.MouseButton(0, true);
		Host.Step(frames);
		Host.MouseButton(0, false);
		Host.Step();
	}

	[Fact]
	public void ViewerButtonsPlayClipsShowTheItemsSpinThePlatformAndDragOrbitsTheCamera()
	{
		string[] clips = { "Idle", "Dagger Strike 1", "Staff Swing", "Draw Dagger", "Draw Staff", "Spin Left", "Spin Right", "Wave" };
		ButtonCircleAnimations ring = Obj("Buttons").AddComponent<ButtonCircleAnimations>();
		// 315° over eight buttons puts them 45° apart (315 / 7).
		ring.fullCircle = 315;
		ring.startAnimation = "Idle";
		ring.buttons = clips.Select(c =>
		{
			GameObject b = Obj(c);
			b.transform.position = new Vector3(0.5f, 0.5f, 0);
			b.transform.localScale = new Vector3(0, 0, 1);
			b.AddComponent<StringHold>().setString = c;
			return b.AddComponent<GUITexture>();
		}).ToArray();
		GameObject hero = Obj("Hero");
		hero.transform.position = new Vector3(0, 1, 0);
		GameObject hand = Obj("hand", hero), holster = Obj("holster", hero);
		hand.transform.localPosition = new Vector3(0.5f, 0.3f, 0);
		holster.transform.localPosition = new Vector3(-0.3f, -0.2f, 0.1f);
		ring.animationComponent = hero.AddComponent<Animation>();
		HolsterItem dagger = Item("dagger", hand, holster), staff = Item("staff", hand, holster);
		ring.dagger = dagger.transform;
		ring.staff = staff.transform;
		ring.platformTransform = Obj("platform").transform;
		ViewModel view = Obj("Camera").AddComponent<ViewModel>();
		view.buttonCircleAnimations = ring;
		view.centerTransform = hero.transform;
		ring.viewModel = view;
		// (512, 300) is the middle of a 1024×600 screen, which the button centres below are
		// measured from.
		Host.Mouse(new Vector2(512, 300));
		Host.Step(2);

		// the ring: an ellipse around the screen's middle, each button as near the cursor the bigger and brighter
		Vector2[] at = new Vector2[clips.Length];
		for (int i = 0; i < clips.Length; i++)
		{
			Rect r = ring.buttons[i].pixelInset;
			// Button i sits at angle −i × 45° on an ellipse of radii 100 (x) and 150 (y); for
			// example button 2 gives cos(−90°) × 100 = 0 and sin(−90°) × 150 = −150.
			Assert.Equal(Mathf.Cos(-i * 45 * Mathf.Deg2Rad) * 100, r.x, 3);
			Assert.Equal(Mathf.Sin(-i * 45 * Mathf.Deg2Rad) * 150, r.y, 3);
			at[i] = new Vector2(512 + r.x + r.width / 2, 300 + r.y + r.height / 2);
		}
		Host.Mouse(at[2]);
		Host.Step(2);
		// The hovered button grows to about 64 pixels wide at alpha 0.9, while the far one stays
		// under 55 and 0.3.
		Assert.InRange(ring.buttons[2].pixelInset.width, 63.5f, 64);
		Assert.InRange(ring.buttons[2].color.a, 0.89f, 0.9f);
		Assert.True(ring.buttons[6].pixelInset.width < 55 && ring.buttons[6].color.a < 0.3f);

		Animation anim = ring.animationComponent;
		Press(at[3]);
		Assert.True(anim.IsPlaying("Draw Dagger"));
		Assert.True(dagger.renderer.enabled && !staff.renderer.enabled);
		// While drawing, the dagger is already parented to the hand but held at the holster point,
		// with transition 1; after 0.5 s transition is 0 and it sits at the hand point.
		Assert.Equal(1, dagger.transition);
		Assert.True(Vector3.Distance(holster.transform.TransformPoint(dagger.holsterLocalPosition), dagger.transform.position) < 0.001f);
		Assert.Same(hand.transform, dagger.transform.parent);
		Host.Run(0.5f);
		Assert.Equal(0, dagger.transition);
		Assert.True(Vector3.Distance(hand.transform.TransformPoint(dagger.handLocalPosition), dagger.transform.position) < 0.001f);
		Press(at[2]);
		// Each clip shows only its own item: the staff for the swing, neither for the wave.
		Assert.True(anim.IsPlaying("Staff Swing") && staff.renderer.enabled && !dagger.renderer.enabled);
		Press(at[7]);
		Assert.True(anim.IsPlaying("Wave") && !staff.renderer.enabled && !dagger.renderer.enabled);
		Press(at[5]);
		Host.Run(0.96f);
		// Spin Left turns the platform to 90° about z within 0.96 s.
		Assert.Equal(90, ring.platformTransform.localEulerAngles.z, 1);

		// a drag away from the buttons orbits and raises the camera, fades the buttons, and blocks them until release
		Vector3 before = view.transform.position;
		Host.Mouse(new Vector2(20, 20));
		Host.MouseButton(0, true);
		Host.Axis("Mouse X", 1);
		Host.Axis("Mouse Y", -1);
		Host.Run(0.5f);
		Host.Mouse(at[2]);
		Host.Run(0.6f);
		Host.MouseButton(0, false);
		Assert.False(anim.IsPlaying("Staff Swing") || staff.renderer.enabled);
		Assert.Equal(0, ring.buttons[2].color.a);
		Vector3 after = view.transform.position;
		// The orbit moves the camera by more than 0.5 radians around y and more than 0.5 units up,
		// and it still faces the hero within 15°.
		Assert.True(Mathf.Abs(Mathf.Atan2(after.z, after.x) - Mathf.Atan2(before.z, before.x)) > 0.5f);
		Assert.True(after.y > before.y + 0.5f);
		Assert.True(Vector3.Angle(view.transform.forward, hero.transform.position - after) < 15);
		// The axes are zeroed so the camera stops orbiting before the buttons are used again.
		Host.Axis("Mouse X", 0);
		Host.Axis("Mouse Y", 0);
		Host.Step();
		Press(at[6]);
		Assert.True(anim.IsPlaying("Spin Right"));
	}

	[Fact]
	public void SetDressingTurnsMovesLightsAndSharpensTextures()
	{
		GameObject cam = Obj("Camera");
		LightCameraIntensity light = Obj("Light").AddComponent<LightCameraIntensity>();
		light.gameObject.AddComponent<Light>();
		light.cameraTransform = cam.transform;
		ConstantRotation spin = Obj("spin").AddComponent<ConstantRotation>();
		spin.rotationVector = new Vector3(0, 45, 0);
		// Both movers share the vector (0, 0, 2) and a 90° yaw; only the local one moves along its
		// own facing, ending at (2, 0, 0) instead of (0, 0, 2).
		ConstantSpeed local = Obj("local").AddComponent<ConstantSpeed>(), world = Obj("world").AddComponent<ConstantSpeed>();
		local.vector = world.vector = new Vector3(0, 0, 2);
		local.transform.rotation = world.transform.rotation = Quaternion.Euler(0, 90, 0);
		world.local = false;
		Renderer r = Obj("statue").AddComponent<Renderer>();
		r.sharedMaterials = new[] { new Material(), new Material(), new Material() };	// the first a plain diffuse one
		Texture[] tex = Enumerable.Range(0, 5).Select(i => (Texture)new Texture2D()).ToArray();
		r.sharedMaterials[0].mainTexture = tex[4];
		for (int i = 1; i < 3; i++)
		{
			r.sharedMaterials[i].mainTexture = tex[2 * i - 2];
			r.sharedMaterials[i].SetTexture("_BumpMap", tex[2 * i - 1]);
		}
		r.gameObject.AddComponent<Mipmap>();

		cam.transform.rotation = Quaternion.Euler(30, 180, 0);
		Host.Step();
		// Across the three camera poses the intensity ranges from 2.5 (pitch 30, yaw 180) through
		// 0.8 + 1.7 / 4 = 1.225 (yaw 90) to 0.8 (pitch 50).
		Assert.Equal(2.5f, light.light.intensity, 3);
		cam.transform.rotation = Quaternion.Euler(0, 90, 0);
		Host.Step();
		Assert.Equal(0.8f + 1.7f / 4, light.light.intensity, 3);
		cam.transform.rotation = Quaternion.Euler(50, 0, 0);
		Host.Step(48);
		Assert.Equal(0.8f, light.light.intensity, 3);
		// After 50 steps in all, the spinner has turned 45° and the movers have gone 2 units, one
		// second's worth at 0.02 s per frame.
		Assert.Equal(45, spin.transform.eulerAngles.y, 2);
		Assert.True(Vector3.Distance(new Vector3(2, 0, 0), local.transform.position) < 0.001f);
		Assert.True(Vector3.Distance(new Vector3(0, 0, 2), world.transform.position) < 0.001f);
		// Mipmap sets a bias of −0.5 on all five textures, the bump maps and the plain diffuse one
		// included.
		Assert.All(tex, t => Assert.Equal(-0.5f, t.mipMapBias));
	}

	// --- menus ---

	[Fact]
	public void MenusPlayClipsBackToIdleTurnTheModelWhileHeldAndSwitchTextures()
	{
		// GUI rows are measured from the top, so mouse positions below are given as 768 minus the
		// GUI y.
		Host.ScreenHeight = 768;
		GameObject model = Obj("model");
		Animation anim = model.AddComponent<Animation>();
		anim["death"].length = 3;
		GameObject menus = Obj("menus");
		menus.AddComponent<CharacterAnimationMenu>().personaje = model;
		menus.AddComponent<ObjectRotationMenu>().object3d = model;
		TextureSwitchMenu texMenu = menus.AddComponent<TextureSwitchMenu>();
		menus.AddComponent<Renderer>();
		Texture[] tex = Enumerable.Range(0, 6).Select(i => (Texture)new Texture2D { name = "t" + i }).ToArray();
		texMenu.texture_a = tex[0]; texMenu.texture_b = tex[1]; texMenu.texture_c = tex[2];
		texMenu.texture_d = tex[3]; texMenu.texture_e = tex[4]; texMenu.texture_f = tex[5];
		Host.Step();

		Host.Click("walk");
		Assert.True(anim.IsPlaying("walk"));
		foreach (var c in new[] { ("attack", 0.7f), ("death", 1.8f), ("damage", 0.41f) })
		{
			Host.Click(c.Item1);
			// Each clip is still playing 0.04 s before its listed time and is back to idle 0.04 s
			// after, including death, whose clip length is set to 3.
			Host.Run(c.Item2 - 0.04f);
			Assert.True(anim.IsPlaying(c.Item1));
			Host.Run(0.08f);
			Assert.True(anim.IsPlaying("idle"));
		}
		Assert.Contains("StartMenuGUI : GUI Skin object missing!", Host.Log);

		// Held on the left control for 30 frames, the model turns to 30°; on the right control for
		// 40 frames, it turns back to 350°, one degree per frame each way.
		Host.Mouse(new Vector2(470, 768 - 670));
		Host.MouseButton(0, true);
		Host.Step(30);
		Assert.Equal(30, model.transform.eulerAngles.y, 2);
		Host.Mouse(new Vector2(575, 768 - 670));
		Host.Step(40);
		Host.MouseButton(0, false);
		Host.Step(5);
		Assert.Equal(350, model.transform.eulerAngles.y, 2);

		for (int i = 0; i < 6; i++)
		{
			// Buttons "texture 01" to "texture 06" set the renderer's main texture to texture_a to
			// texture_f.
			Host.Click("texture 0" + (i + 1));
			Assert.Same(tex[i], menus.GetComponent<Renderer>().material.mainTexture);
		}
	}

	// --- first-person controller ---

	[Fact]
	public void AxesWalkTheControllerTheWayItFacesAndJumpLiftsIt()
	{
		GameObject player = Obj("Player");
		player.AddComponent<CharacterController>();
		CharacterMotor motor = player.AddComponent<CharacterMotor>();
		player.AddComponent<FPSInputController>();
		// Facing yaw 90, "Vertical" moves along +x and "Horizontal" along −z.
		player.transform.rotation = Quaternion.Euler(0, 90, 0);
		Host.Step();
		// One step applies the new axes before the measurement starts; the 50 measured steps give
		// the move per second at 0.02 s per frame.
		Vector3 Walk(float h, float v)
		{
			Host.Axis("Horizontal", h);
			Host.Axis("Vertical", v);
			Host.Step();
			Vector3 from = player.transform.position;
			Host.Step(50);
			return player.transform.position - from;
		}
		float s = motor.speed;
		Assert.True(Vector3.Distance(new Vector3(s, 0, 0), Walk(0, 1)) < 0.001f);
		Assert.True(Vector3.Distance(new Vector3(0, 0, -s), Walk(1, 0)) < 0.001f);
		// A diagonal input is no faster than a straight one, and half a vertical input covers a
		// quarter of the speed.
		Assert.Equal(s, Walk(1, 1).magnitude, 3);
		Assert.Equal(s / 4, Walk(0, 0.5f).magnitude, 3);
		Assert.Equal(Vector3.zero, Walk(0, 0));

		// Jump is held for three frames; over the next 60 frames the peak must lie between 1 and 3
		// units, and the player ends back at height 0.
		Host.Key("Jump", true);
		Host.Step(3);
		Host.Key("Jump", false);
		float top = 0;
		for (int i = 0; i < 60; i++)
		{
			Host.Step();
			top = Mathf.Max(top, player.transform.position.y);
		}
		Assert.InRange(top, 1, 3);
		Assert.Equal(0, player.transform.position.y, 3);
	}
}
