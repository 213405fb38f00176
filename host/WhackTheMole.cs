// Scene "Whack The Mole": one level. Starts run in the order the objects are made: "GameEngine"
// (with Tutorials), then "HUDManager", then "HUDS" (oClick), as the scripts need.
using UnityEngine;
using static Host.Build;

namespace Host
{
	public static class WhackTheMole
	{
		public static void Build()
		{
			var camera = Common.Camera();
			var shake = camera.Animator(Clip("Idle", 1), Clip("Loop", 1), Clip("CameraShake", 0.5f));
			shake.enabled = false;

			// GameEngine: the 18 holes (inactive) on the grid, the indicators and the hammer timer.
			var engineGo = Obj("GameEngine");
			var engine = engineGo.Add<GameEngine>();
			var tutorials = engineGo.Add<Tutorials>();
			engine.BackGroundImage = Sprite("Background", engineGo);
			engine.AllHoles = new GameObject[18];
			for (int i = 0; i < 18; i++)
				engine.AllHoles[i] = Obj("Hole", engineGo, -6 + (3 * i) % 15 + 3 * (i / 15), 1.7f - 1.8f * (i / 5), -(i / 5)).Off();
			engine.CrystalPieceIndicator = Indicators("CrystalPieceIndicator", 5, engineGo);
			engine.Boss1ProgressIndicator = Indicators("Boss1ProgressIndicator", 3, engineGo);
			engine.Boss2ProgressIndicator = Indicators("Boss2ProgressIndicator", 13, engineGo);
			engine.CrystalHammerInHandTimerHUD = Text("HammerTimer", engineGo);
			engine.CrystalHammerInHandTimerHUD2 = Text("HammerTimer2", engineGo);
			engine.CrystalHammerInHandTimerHUD.gameObject.Off();
			engine.CrystalHammerInHandTimerHUD2.gameObject.Off();

			tutorials.CameraShake = shake;
			tutorials.LeftTutorialBallon = Balloon();
			tutorials.TutorialActionButton = Engine.Prefab(() =>
			{
				var action = Obj("Action", null, 2, -2, -14);
				action.Collider(18, 3, 2);
				return action;
			});
			tutorials.NetShine = Engine.Prefab(() => Obj("NetShine"));

			// HUDManager: music, the clock (in TimeTimeTime / TimeTimeTime1), score, level, the
			// pause menu and the game-over menu.
			var hudGo = Obj("HUDManager");
			hudGo.Add<AudioSource>();
			var hud = hudGo.Add<HUDManager>();
			engine.TheHUDManager = hud;
			hud.Tempo = Clock("TimeTimeTime", "Time");
			hud.Tempo2 = Clock("TimeTimeTime1", "Time2");
			hud.Score = Text("Score", Obj("ScorePanel", hudGo), "0");
			hud.Level = Text("Level", hudGo);
			hud.PauseMenu = PauseMenu();
			hud.OverMenu = GameOver.Prefab();

			// HUDS: oClick with the hammer (layer 9) and net (layer 10) buttons, the tool slots
			// (layer 12), Pause and Sound (layer 13).
			var click = Common.Huds();
			var huds = click.gameObject;
			click.TheHUDManager = hud;
			click.TheTutorials = tutorials;
			click.TheGameEngine = engine;
			click.ButtonOn = Art("ButtonOn");
			click.ButtonOff = Art("ButtonOff");
			click.FireHammerImage = Art("FireHammer");
			engine.HammerButton = Tappable("HammerButton", 9, huds);
			click.Hammer = ToolButton("Hammer", engine.HammerButton);
			click.HammerImage = Sprite("HammerImage", engine.HammerButton);
			engine.NetButton = Tappable("NetButton", 10, huds);
			click.Net = ToolButton("Net", engine.NetButton);
			hud.PausePlay = Tappable("Pause", 13, huds);
			hud.Sound = Obj("SoundOn", Tappable("Sound", 13, huds));
			hud.Tool1 = ToolSlot(1, huds, out hud.Tool1Timer);
			hud.Tool2 = ToolSlot(2, huds, out hud.Tool2Timer);
			hud.Tool3 = ToolSlot(3, huds, out hud.Tool3Timer);
			hud.Tool4 = ToolSlot(4, huds, out hud.Tool4Timer);
			hud.Tool2Locket = Obj("Tool2Locket", huds).Off();
			hud.Tool3Locket = Obj("Tool3Locket", huds).Off();
			hud.Tool4Locket = Obj("Tool4Locket", huds).Off();

			Obj("LevelManager").Add<LevelManager>();
			Obj("Analytics").Add<MiniAnalyticsLeavers>();
		}

		static GameObject[] Indicators(string name, int count, GameObject parent)
		{
			var all = new GameObject[count];
			for (int i = 0; i < count; i++) all[i] = Sprite(name, parent).gameObject.Off();
			return all;
		}

		/// <summary>The clock: MiniTimerAnim with its shake clip (off until Go) and the time text.</summary>
		static TextMesh Clock(string name, string text)
		{
			var go = Obj(name);
			var timer = go.Add<MiniTimerAnim>();
			timer.anim = go.Anim(Clip("TimerShake", 0.5f));
			timer.anim.enabled = false;
			timer.TheText = Text(text, go);
			return timer.TheText;
		}

		/// <summary>The sprite oClick swaps between ButtonOn and ButtonOff; its parent is the button.</summary>
		static SpriteRenderer ToolButton(string name, GameObject button)
		{
			var sprite = Sprite(name, button);
			var anim = sprite.gameObject.Anim(Clip("ButtonChangeScale", 0.3f));
			anim.playAutomatically = false;
			return sprite;
		}

		/// <summary>A tool slot "ToolN" (layer 12); its amount text sits two levels down, as DoToolsStuff hides the slot through it.</summary>
		static TextMesh ToolSlot(int n, GameObject huds, out TextMesh timer)
		{
			var slot = Tappable("Tool" + n, 12, huds);
			timer = Text("Tool" + n + "Timer", slot);
			return Text("Tool" + n + "Amount", Obj("Icon", slot));
		}

		public static GameObject PauseMenu()
		{
			return Engine.Prefab(() =>
			{
				var root = Obj("PauseMenu", null, 0, 0, -15);
				Text("TextMessage", root, "Pause");
				Text("TextMessage (1)", root, "Pause");
				Tappable("Continue2", 24, root);
				Tappable("Home2", 24, root);
				Tappable("Repeat2", 24, root);
				return root;
			});
		}

		/// <summary>
		/// "TutorialLeft": the minion's balloon (layer 18) with its two texts, its voice and the
		/// "GameObject/Minion Shadow" clip the second steps rewind.
		/// </summary>
		public static GameObject Balloon()
		{
			return Engine.Prefab(() =>
			{
				var root = Obj("TutorialLeft");
				root.Collider(18);
				root.Add<AudioSource>();
				Text("Text", root);
				Text("Text2", root);
				Obj("Minion Shadow", Obj("GameObject", root)).Anim(Clip("TutorialMinion", 1));
				return root;
			});
		}
	}
}
