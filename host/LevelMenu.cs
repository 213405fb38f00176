// Scene "Level Menu": the level map (LevelManager, MiniSwipe), the HUD (HUDS with oClick,
// HUDManager, Tutorials) and the prefabs it opens: the level card (GameOver), the black-hole
// popup, the vanish animation and the hammer-down balloon. Tiles, gates and the map's drag area
// sit right of the HUD spots (x 18 to 34), so a touch on one meets no HUD button.
using UnityEngine;
using static Host.Build;

namespace Host
{
	public static class LevelMenu
	{
		public static void Build()
		{
			Common.Camera();
			Map(Obj("LevelManager").Add<LevelManager>());

			var click = Common.Huds();
			Common.FakeLoading(click);
			click.BlackHolePrefab = BlackHolePass();
			click.VanishAnimation = VanishAnimation();
			click.TheHUDManager = Hud();
			click.TheTutorials = Obj("Tutorials").Add<Tutorials>();
			click.TheTutorials.HammerExTutorialBallon = HammerDownBalloon();
			Obj("Analytics").Add<MiniAnalyticsLeavers>();
		}

		// The map, whose drag area (layer 21) is centred at x 26: 30 tiles a level apart in y
		// (the 31st only a place), the two gates, the fog and the coming-soon sign.
		static void Map(LevelManager levels)
		{
			var map = Obj("Map", null, 1.67f, -1.21f, -1);
			map.Collider(21, 16, 120).offset = new Vector2(24.33f, 20);
			map.Add<MiniSwipe>();
			levels.MapPosition = map;
			levels.AllHUDLevels = new GameObject[31];
			for (int n = 1; n <= 30; n++) levels.AllHUDLevels[n - 1] = Tile(n, map);
			levels.AllHUDLevels[30] = Obj("31", map, 18.33f, 36).Off();
			levels.AllBlackHoles = new[] { Gate("BlackHole1", map, 10), Gate("BlackHole2", map, 25) };
			levels.BlackHolesFog = Obj("Fog", map).Off();
			levels.ComingSoon = Obj("ComingSoon", map, 18.33f, 37.2f).Off();
			Text("Text", levels.ComingSoon);
		}

		static GameObject Tile(int n, GameObject map)
		{
			var tile = Obj(n.ToString(), map, n % 2 == 1 ? 18.33f : 19.83f, 1.2f * (n - 1));
			tile.Collider(11, 0.8f, 0.8f);
			var look = tile.Add<ChangeBack>();
			look.PrimeiraImagem = tile.Add<SpriteRenderer>();
			look.PrimeiraImagem.sprite = look.ImageUnpress = Art("Tile");
			look.ImagePress = Art("TilePressed");
			foreach (var part in new[] { "Star1", "Star2", "Star3", "Gem", "Crystal" }) Sprite(part, tile);
			if (n == 15 || n == 30)
			{
				Text("Level", tile);
				Text("Level (1)", tile);
			}
			return tile.Off();
		}

		// A gate on layer 19 between level n and n + 1.
		static GameObject Gate(string name, GameObject map, int n)
		{
			var gate = Obj(name, map, 21.33f, 1.2f * n - 0.6f);
			gate.Collider(19, 0.8f, 0.8f);
			gate.Add<Animation>();
			return gate.Off();
		}

		// "HUDManager" and the HUD it drives: Sound and Options (13) on the right; Bazar and the
		// hammer timer ExButton (16), the hammer bar, the tool slots (Tool1, Tool2 on 12) and
		// the totals on the left. MiniAspectRatio places both sides.
		static HUDManager Hud()
		{
			var go = Obj("HUDManager");
			go.Add<AudioSource>();
			var hud = go.Add<HUDManager>();
			hud.OverMenu = GameOver.Prefab();

			var right = Obj("RightHUD");
			hud.Sound = Obj("SoundOn", Tappable("Sound", 13, right));
			Tappable("Options", 13, right);

			var left = Obj("LeftHUD");
			hud.BazarButton = Tappable("Bazar", 16, left);
			hud.HammerExhaustion = Obj("HammerExhaustion", left);
			hud.HammerExhaustionHUD = Sprite("HammerBar", hud.HammerExhaustion);
			hud.ExhaustionButton = Tappable("ExButton", 16, hud.HammerExhaustion).Off();
			hud.ExhaustionTimerText = Text("Timer", hud.ExhaustionButton);
			hud.ExhaustionTimerText2 = Text("Timer2", hud.ExhaustionButton);
			hud.Tool1 = Tool("Tool1", left, out hud.Tool1Locket);
			hud.Tool2 = Tool("Tool2", left, out hud.Tool2Locket);
			hud.Tool3 = Tool("Tool3", left, out hud.Tool3Locket);
			hud.Tool4 = Tool("Tool4", left, out hud.Tool4Locket);
			hud.TotalBananasText = Text("text_bananas", left);
			hud.TotalBananasText2 = Text("text_bananas (2)", left);
			hud.GemAndCrystalHUDSUnlock = Obj("GemsAndCrystals", left);
			hud.TotalGemsText = Text("text_gems", hud.GemAndCrystalHUDSUnlock);
			hud.TotalCrystalsText = Text("text_crystals", hud.GemAndCrystalHUDSUnlock);

			var aspect = Obj("MiniAspectRatio").Add<MiniAspectRatio>();
			aspect.LeftHUDS = new[] { new MiniAspectRatio.HUDS { TheHUD = left, MostLeft = 0, MostRight = 0.6f } };
			aspect.RightHUDS = new[] { new MiniAspectRatio.HUDS { TheHUD = right, MostLeft = -0.6f, MostRight = 0 } };
			return hud;
		}

		// A tool slot (Tool1 and Tool2 tappable on 12) with its count two levels down, and its lock.
		static TextMesh Tool(string name, GameObject parent, out GameObject locket)
		{
			var slot = name == "Tool1" || name == "Tool2" ? Tappable(name, 12, parent) : Obj(name, parent);
			locket = Obj(name + "Locket", parent).Off();
			return Text("Amount", Obj("Box", slot));
		}

		/// <summary>"BlackHolePass": MiniBlackHole's costs and price, De-Block/{Vanish Normal, Vanish In-App, Close}, "Black Hole".</summary>
		static GameObject BlackHolePass()
		{
			return Engine.Prefab(() =>
			{
				var root = Obj("BlackHolePass", null, 0, 0, -16);
				root.Add<AudioSource>();
				var hole = root.Add<MiniBlackHole>();
				Obj("Black Hole", root).Anim(Clip("BlackHole", 3));
				var block = Obj("De-Block", root);
				hole.VanishNormal = VanishButton("Vanish Normal", block);
				hole.VanishInApp = VanishButton("Vanish In-App", block).Off();
				hole.Price = Text("Price", hole.VanishInApp);
				Tappable("Close", 24, block);
				hole.GemQuantity = Text("Gems", root);
				hole.GemQuantity2 = Text("Gems (1)", root);
				hole.CrystalQuantity = Text("Crystals", root);
				hole.CrystalQuantity2 = Text("Crystals (1)", root);
				return root;
			});
		}

		static GameObject VanishButton(string name, GameObject parent)
		{
			var button = Tappable(name, 19, parent);
			var look = button.Add<ChangeBack>();
			look.PrimeiraImagem = button.Add<SpriteRenderer>();
			Text("Text", button, "Vanish!");
			return button;
		}

		// Its clip ends in AnimationEnd, which reloads the Level Menu.
		static GameObject VanishAnimation()
		{
			return Engine.Prefab(() =>
			{
				var root = Obj("VanishAnimation", null, 0, 0, -17);
				root.Anim(Clip("Vanish", 2, 2f, "AnimationEnd"));
				root.Add<MiniVanish>();
				return root;
			});
		}

		/// <summary>"TutorialHammerEx": a layer-18 balloon with Text, Text2, Image and MShadow.</summary>
		static GameObject HammerDownBalloon()
		{
			return Engine.Prefab(() =>
			{
				var root = Obj("TutorialHammerEx", null, 1.8f, 0.5f, -18);
				root.Collider(18);
				Text("Text", root);
				Text("Text2", root);
				Sprite("Image", root);
				Sprite("MShadow", root);
				return root;
			});
		}
	}
}
