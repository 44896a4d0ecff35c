// The demos in 001_part (issue 12): devils and priest, character viewer, menus, first-person controller.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class DemoTests : World
{
	// --- devils and priest: the scene as the editor holds it ---

	static GameObject Obj(string name, GameObject parent = null)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent.transform;
		return go;
	}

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
		d.projectileObj = type == 0 ? Projectile("meteor", 0) : type == 2 ? Projectile("barb", 1) : null;
		go.AddComponent<SCR_sinkUnder>().shakeScale = 0.1f;
		GameObject spine = Obj("BONE_spine", Obj("BONE_pelvis", go));
		GameObject armL = Obj("BONE_armLeft", spine);
		Obj("BONE_hand", armL);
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
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		SCR_devilExampleScene s = cam.AddComponent<SCR_devilExampleScene>();
		s.priestObj = Host.Asset(null, priest);
		s.devilObj = Enumerable.Range(0, 4).Select(t => Devil(t, fx)).ToArray();
		s.texArrowLeft = new Texture2D { name = "arrowLeft" };
		s.texArrowRight = new Texture2D { name = "arrowRight" };
		Host.Step();
		return s;
	}

	static T Field<T>(object o, string name)
	{
		return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
	}

	static GameObject Priest()
	{
		return GameObject.Find("priest(Clone)");
	}

	static int Hp()
	{
		return Field<int>(Priest().GetComponent<SCR_priest>(), "hp");
	}

	static GameObject[] Devils(SCR_devilExampleScene scene)
	{
		return Field<GameObject[]>(scene, "devil").Where(d => d != null).ToArray();
	}

	// Steps frames until the condition holds (at most the given seconds), and returns the frames stepped.
	static int Until(Func<bool> done, float seconds)
	{
		for (int i = 0; i < seconds / Host.FrameTime; i++)
		{
			if (done())
				return i;
			Host.Step();
		}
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
		Host.Click("arrowLeft");
		Assert.True(Host.Shown("Devil Type: Cornugon"));
		Host.Click("arrowRight");

		string[] prefix = { "imp_", "legionDevil_", "spinagon_", "cornugon_" };
		int[] power = { 3, 2, 1, 6 };
		for (int type = 0; type < 4; type++)
		{
			Assert.True(Host.Shown("Devil Type: " + new[] { "Imp", "Legion Devil", "Spinagon", "Cornugon" }[type]));
			Host.Click("Spawn Devil");
			GameObject devil = GameObject.Find("devil" + type + "(Clone)");
			Animation anim = devil.animation;
			float dist = devil.transform.position.magnitude;
			Assert.InRange(dist, 8.75f, 18f);
			Assert.True(anim.IsPlaying(prefix[type] + "emerge"));
			Assert.Equal(type == 3 ? 1.5f : 1f, devil.transform.localScale.x);
			Until(() => anim.IsPlaying(prefix[type] + "walk"), 4);
			Assert.True(Vector3.Angle(devil.transform.forward, -devil.transform.position) < 1);
			int hp = Hp();
			Until(() => Hp() != hp, 20);
			Assert.Equal(hp - power[type], Hp());
			Assert.True(Priest().animation.IsPlaying("priest_hit1"));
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
		Host.Click("arrowLeft");
		for (int i = 0; i < 12; i++)
			Host.Click("Spawn Devil");
		GameObject priest = Priest();
		Assert.False(Host.Shown("Revive Priest"));
		bool hit1 = false, hit2 = false;
		Until(() =>
		{
			hit1 |= priest.animation.IsPlaying("priest_hit1");
			hit2 |= priest.animation.IsPlaying("priest_hit2") && Hp() <= 100;
			return Hp() == 0;
		}, 60);
		Assert.True(hit1 && hit2);
		Assert.True(priest.animation.IsPlaying("priest_dead"));
		Host.Step();
		Assert.True(Host.Shown("Revive Priest"));
		Host.Run(1.5f);
		Assert.Equal(Vector3.zero, priest.transform.position);
		Host.Run(0.2f);
		Assert.True(priest.transform.position.y < 0);
		Until(() => priest == null, 4);
		Assert.All(Devils(scene), d => Assert.Equal(0, Field<int>(d.GetComponent<SCR_devil>(), "action")));
		Assert.True(Host.Shown("Revive Priest"));

		Host.Click("Revive Priest");
		Host.Step();
		Assert.False(Host.Shown("Revive Priest"));
		Until(() => Hp() < 250, 5);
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
		Assert.Equal(3, Enumerable.Range(1, ys.Count - 2).Count(i => ys[i] < ys[i - 1] && ys[i + 1] >= ys[i]));
		Assert.True(last.transform.position.magnitude > dist + 1);
		Assert.NotNull(GameObject.Find("blood(Clone)"));
		Host.Run(1.6f);
		Assert.Equal(0, last.transform.position.y, 3);
		Host.Run(0.2f);
		Assert.True(last.transform.position.y < 0);
		Until(() => last == null, 4);

		Host.Click("Kill all Devils");
		Assert.True(devils[0].animation.IsPlaying("imp_hurt") && devils[1].animation.IsPlaying("imp_hurt"));
		Host.Run(9);
		Assert.True(devils[0] == null && devils[1] == null);
		Host.Click("Spawn Devil");
		Assert.Same(Devils(scene)[0], GameObject.Find("devil0(Clone)"));
	}
}
