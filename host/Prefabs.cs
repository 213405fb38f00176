// Resources the game scene loads by path: the countdowns, the creatures with their floating score
// and hit effects, the bomb, the swamp hole, the storm cloud, the first tutorials' pieces and the
// challenge message. Any other path gives a blank placeholder.
using UnityEngine;
using static Host.Build;

namespace Host
{
	public static class Prefabs
	{
		public static void Register()
		{
			Engine.RegisterResource("Other Stuff/Contagem", () => Countdown("Contagem"));
			Engine.RegisterResource("Other Stuff/TimeAttackContagem", () => Countdown("TimeAttackContagem"));
			foreach (string name in new[] { "Mole", "Big Mole", "Fast Mole", "Minion", "Fake Banana Mole", "Lightning Banana", "Banana", "Rotten Banana", "CrystalPiece", "HammerInHole" })
			{
				string creature = name;
				Engine.RegisterResource("Moles and Bananas/" + creature, () => Creature(Obj(creature), 1));
			}
			Engine.RegisterResource("Moles and Bananas/Triple Banana", TripleBanana);
			Engine.RegisterResource("Other Stuff/Bomb", Bomb);
			Engine.RegisterResource("2ndHolev2", SwampHole);
			Engine.RegisterResource("Other Stuff/ThunderCloud", ThunderCloud);
			Engine.RegisterResource("Other Stuff/Shock", () => Effect("Shock", 0.5f));
			Engine.RegisterResource("Other Stuff/MyChainLightning", () =>
			{
				var chain = Effect("MyChainLightning", 0.5f);
				chain.Add<ParticleSystem>();
				return chain;
			});
			Engine.RegisterResource("Other Stuff/Great", () =>
			{
				var great = Obj("Great", null, 0, 4, -15);
				great.Collider(18, 3, 1);
				Text("Text", great, "Great!");
				return great;
			});
			Engine.RegisterResource("Tutorials/CrystalMessage", CrystalMessage);
			Engine.RegisterResource("Tutorials/PuffTutorial", () =>
			{
				var root = Obj("PuffTutorial");
				var puff = Obj("Puff", root);
				puff.Add<MiniPuffTutorial>();
				puff.Anim(Clip("BigPuff", 3, 1f, "SummonMoleMother", 3f, "DestroyMe"));
				return root;
			});
		}

		/// <summary>3-2-1-Go: MiniContagem, its sounds and the clip whose events drive it.</summary>
		static GameObject Countdown(string name)
		{
			var root = Obj(name);
			root.Add<AudioSource>();
			var count = root.Add<MiniContagem>();
			count.Som3 = Sound("Som3");
			count.Som2 = Sound("Som2");
			count.Som1 = Sound("Som1");
			count.SomGo = Sound("SomGo");
			count.TimeAttack = Engine.Prefab(() => Obj("TimeAttack"));
			root.Anim(Clip(name, 3.5f, 0.1f, "FaseTres", 1f, "FaseDois", 2f, "FaseUm", 3f, "FaseGo", 3.5f, "FaseFim"));
			return root;
		}

		/// <summary>
		/// Animacao on its own object, with the collider oClick taps (layer 8), the sound, the
		/// animator states it plays, the floating scores and the hit effects.
		/// </summary>
		internal static GameObject Creature(GameObject go, float width)
		{
			go.Collider(8, width, 1);
			go.Add<AudioSource>();
			var mob = go.Add<Animacao>();
			mob.anim = go.Animator(Clip("Enters", 0.3f), Clip("HammerHit", 0.5f), Clip("NetHit", 0.5f), Clip("NoHit", 0.5f), Clip("FastM Enters", 0.3f), Clip("Explode", 0.5f));
			mob.Enters = Sound("Enters");
			mob.NoHit = Sound("NoHit");
			mob.NetHit = Sound("NetHit");
			mob.HammerHit = Sound("HammerHit");
			mob.ScoreHUD = Engine.Prefab(() => Label("ScoreHUD", "Points", 1));
			mob.BananaScoreHUD = Engine.Prefab(() =>
			{
				var plus = Obj("BananaScoreHUD");
				Text("Text", plus, "+1");
				plus.Add<MiniEndObject>();
				plus.Anim(Clip("PlusBanana", 1, 1f, "destroime"));
				return plus;
			});
			mob.HammerStrike = Engine.Prefab(() => Effect("HammerStrike", 0.3f));
			mob.NetStrike = Engine.Prefab(() => Effect("NetStrike", 0.3f));
			mob.HammerHitEffect = Engine.Prefab(() => Effect("HammerHitEffect", 0.3f));
			mob.NetEffect = Engine.Prefab(() => Effect("NetEffect", 0.3f));
			mob.NetSmokeEffect = Engine.Prefab(() => Effect("NetSmokeEffect", 0.3f));
			return go;
		}

		/// <summary>
		/// A floating label ("+100", "+:10"): MiniTextMesh (its outline copies share the one text)
		/// and the clip ending in DestroyMe.
		/// </summary>
		internal static GameObject Label(string name, string text, float seconds)
		{
			var root = Obj(name);
			var mesh = root.Add<MiniTextMesh>();
			mesh.DamageHUD = mesh.DamageHUD2 = mesh.DamageHUD3 = mesh.DamageHUD4 = mesh.DamageHUD5 = Text(text, root);
			root.Anim(Clip(name + "Up", seconds, seconds, "DestroyMe"));
			return root;
		}

		internal static GameObject Effect(string name, float seconds)
		{
			var go = Obj(name);
			go.Add<TimedSuicide>().m_Time = seconds;
			return go;
		}

		/// <summary>Three fruits, each a creature of its own, under a root whose collider is off.</summary>
		static GameObject TripleBanana()
		{
			var root = Obj("Triple Banana");
			root.Collider(8).enabled = false;
			for (int k = 0; k < 3; k++) Creature(Obj("Fruit" + (k + 1), root, -0.6f + 0.6f * k, 0), 0.5f);
			return root;
		}

		static GameObject Bomb()
		{
			var root = Obj("Bomb");
			root.layer = 8;
			root.Add<CircleCollider2D>().radius = 0.4f;
			root.Add<AudioSource>();
			var bomb = root.Add<MiniAnimBomb>();
			bomb.TimerHUD = Text("Timer", root, "6");
			bomb.EXPLODE = Engine.Prefab(() => Effect("BombExplosion", 1));
			bomb.anim = root.Animator(Clip("Fall", 1), Clip("Explode", 1), Clip("Puff", 1));
			bomb.anim.enabled = false;
			bomb.Rastilho = Obj("Rastilho", root);
			return root;
		}

		static GameObject SwampHole()
		{
			var root = Obj("2ndHolev2");
			foreach (string part in new[] { "HoleBack", "HoleFront" })
			{
				var go = Obj(part, root);
				go.Add<SpriteRenderer>();
				go.Anim(Clip(part == "HoleBack" ? "Hole2" : "Hole2Front", 1));
			}
			return root;
		}

		static GameObject ThunderCloud()
		{
			var root = Obj("ThunderCloud", null, 0, 0, -12);
			var cloud = root.Add<MiniThunderCloud>();
			cloud.thisspritecolor = root.Add<SpriteRenderer>();
			cloud.thisspritecolor.color = new Color(0.2f, 0.2f, 0.2f, 0);
			cloud.StormSound = root.Add<AudioSource>();
			return root;
		}

		/// <summary>The challenge-mode message: a layer 15 collider and the texts Tutorials fills.</summary>
		static GameObject CrystalMessage()
		{
			var root = Obj("CrystalMessage", null, 0, 4, -15);
			root.Collider(15, 4, 2);
			Text("Challenge Mode", root, "Challenge Mode");
			Text("TextMessage (1)", root);
			Text("TextMessage (2)", root);
			Obj("Crystais1", root);
			Obj("Crystais2", root);
			return root;
		}
	}
}
