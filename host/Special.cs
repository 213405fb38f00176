// Resources of the later levels: the two bosses with their score label and sleep bubble, boss 1's
// rock and boulder, boss 2's posts and floating logs, the "+:10" label, and the lesson balloons of
// levels 5, 12, 13 and 25 (levels 9 and 20 use the minion's balloon, level 0 the puff).
using UnityEngine;
using static Host.Build;

namespace Host
{
	public static class Special
	{
		public static void Register()
		{
			Engine.RegisterResource("Other Stuff/Boss1", () => Boss("Boss1", "Idle", "Laugh", "BigLaugh", "Throw", "SmallLaugh", "OddLaugh"));
			Engine.RegisterResource("Other Stuff/Boss2", Boss2);
			Engine.RegisterResource("Other Stuff/SmallRock", () => Rock("SmallRock", "SSmallRock", 1, 1));
			Engine.RegisterResource("Other Stuff/BigRock", () => Rock("BigRock", "BBigRock", 5, 3));
			Engine.RegisterResource("Other Stuff/MoreTimeHud", () => Prefabs.Label("MoreTimeHud", "MoreTime", 1.5f));
			Engine.RegisterResource("Other Stuff/TRONCOS", () =>
			{
				var logs = Obj("TRONCOS", null, 0, -4.2f, 4);
				logs.Add<MiniWaterMovement>();
				return logs;
			});
			Engine.RegisterResource("Other Stuff/Post Shock", PostShock);

			Engine.RegisterResource("Tutorials/TutorialGemAndCrystal", () =>
			{
				var root = Lesson("TutorialGemAndCrystal");
				foreach (string icon in new[] { "Gem1", "Crystal1", "Gem2", "Crystal2" })
					Sprite(icon, root).enabled = false;
				return root;
			});
			Engine.RegisterResource("Tutorials/TutorialMinion+Rotten", () =>
			{
				var root = Lesson("TutorialMinion+Rotten");
				foreach (var text in root.GetComponentsInChildren<TextMesh>())
					text.text = "     Don't be fooled!\n\t\t Don't catch:\n\t\t   IGNORE:";
				return root;
			});
			Engine.RegisterResource("Tutorials/TutorialTool", () => Lesson("TutorialTool"));
			Engine.RegisterResource("Tutorials/TutorialTool2", () =>
			{
				var root = Lesson("TutorialTool2");
				for (int k = 1; k <= 3; k++) Obj("ShinyTutorial" + k, root).Off();
				return root;
			});
		}

		/// <summary>
		/// A boss: its Animator (one-shot states go back to the first), its voice, the sleep bubble
		/// "ZZZ" with its own Animator, and the hidden score label "TimeToScore" (Time1, Time2).
		/// </summary>
		static GameObject Boss(string name, string idle, params string[] oneShots)
		{
			var root = Obj(name);
			root.Add<AudioSource>();
			var animator = root.Animator(Clip(idle, 1));
			foreach (string state in oneShots)
			{
				animator.AddState(Clip(state, 1));
				animator.AddExit(state, idle);
			}
			foreach (string state in new[] { "Sleeping", "OpenEyes", "WAKED_UP" }) animator.AddState(Clip(state, 1));
			Obj("ZZZ", root, 1, 2).Animator(Clip("Sleeping", 1), Clip("OpenEyes", 1));
			var label = Obj("TimeToScore", root, 4.5f, 9).Off();
			Text("Time1", label);
			Text("Time2", label);
			return root;
		}

		/// <summary>The lake boss: MiniBoss2 swims it from hole to hole; its shock ends in AfterSHOCKED, then its shadow.</summary>
		static GameObject Boss2()
		{
			var root = Boss("Boss2", "Nessie Idle Back", "Nessie Idle Front", "Nessie Idle Left", "Nessie Idle Right", "Idle Shadow");
			var animator = root.GetComponent<Animator>();
			animator.AddState(Clip("SHOCKED", 1.5f, 1.5f, "AfterSHOCKED"));
			animator.AddExit("SHOCKED", "Idle Shadow");
			var boss = root.Add<MiniBoss2>();
			boss.WaterRipplePrefab = Engine.Prefab(() => Prefabs.Effect("Boss2 Water Ripple", 1));
			return root;
		}

		/// <summary>A rock that rises and falls (MiniSmallRock, its own collider off) and the rock it leaves, a creature on layer 8.</summary>
		static GameObject Rock(string name, string rock, float width, float height)
		{
			var root = Obj(name, null, 0, -4, -1);
			root.Collider(0, width, height).enabled = false;
			root.Add<MiniSmallRock>().TheRock = Engine.Prefab(() =>
			{
				var landed = Prefabs.Creature(Obj(rock), width);
				landed.GetComponent<BoxCollider2D>().size = new Vector2(width, height);
				return landed;
			});
			return root;
		}

		/// <summary>The three posts boss 2's shocks knock down: each clip, played by GameEngine, ends in AfterAnim.</summary>
		static GameObject PostShock()
		{
			var root = Obj("Post Shock");
			var spots = new[] { new Vector3(-4.5f, 1.5f, -2), new Vector3(4.5f, 1.5f, -2), new Vector3(0, -2, -4) };
			for (int k = 0; k < 3; k++)
			{
				var post = Obj("Post Shock" + (k + 1), root, spots[k].x, spots[k].y, spots[k].z);
				post.Add<SpriteRenderer>();
				post.Add<AudioSource>();
				post.Add<MiniPostShock>();
				post.Anim(Clip("PostDown", 1.5f, 1.5f, "AfterAnim")).playAutomatically = false;
			}
			return root;
		}

		/// <summary>A lesson balloon (layer 18) with the two texts Tutorials types into.</summary>
		static GameObject Lesson(string name)
		{
			var root = Obj(name);
			root.Collider(18, 3, 2);
			root.Add<AudioSource>();
			Text("Text", root);
			Text("Text2", root);
			return root;
		}
	}
}
