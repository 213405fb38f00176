// The OverMenu prefab "GameOver" (HUDManager.OverMenu), shared by the Level Menu (the level card)
// and Whack The Mole (the result panel): the time-out banner and "OUT" with MiniTimeOut, the
// shadow, and MenuGrande with its texts, stars, gem/crystal slots, animations, hammer-wear bar and
// the layer-24 buttons two levels below the root (the Level Menu destroys parent.parent).
using UnityEngine;
using static Host.Build;

namespace Host
{
	public static class GameOver
	{
		public static GameObject Prefab()
		{
			return Engine.Prefab(() =>
			{
				var root = Obj("GameOver", null, 0, 0, -15);
				var shadow = Obj("Shadow", root).Off();
				var menu = Obj("MenuGrande", root);
				menu.Add<AudioSource>();
				menu.Animator(Clip("MenuGrandeIn", 1, 0.5f, "StartCounting"));
				var m = menu.Add<MenuGrande>();
				m.Level = Text("Level", menu);
				m.LevelOutline = Text("LevelOutline", menu);
				m.Pontos = Text("Pontos", menu);
				m.Pontos2 = Text("Pontos2", menu);
				m.MelhorPontos = Text("MelhorPontos", menu);
				m.MelhorPontos2 = Text("MelhorPontos2", menu);
				m.NextStarPoints = Text("NextStarPoints", Obj("NextStar", menu).Off());
				m.Star1 = Star("Star1", menu);
				m.Star2 = Star("Star2", menu);
				m.Star3 = Star("Star3", menu);
				m.EstrelaFail = Obj("EstrelaFail", menu).Off();
				m.GemAnim = Shine("GemAnim", menu);
				m.CrystalAnim = Shine("CrystalAnim", menu);
				m.MostraNext = Tappable("Nexttry", 24, menu).Off();
				m.MostraMenu = Tappable("Hometry", 24, menu).Off();
				m.MostraRepeat = Tappable("Repeattry", 24, menu).Off();
				m.MostraGem = Slot("Gemtry", "Gem", menu, out m.MostraGemShine);
				m.MostraCrystal = Slot("Crystaltry", "Crystal", menu, out m.MostraCrystalShine);
				m.MostraX = Tappable("Close", 24, menu);
				m.MenuGrandeP = Obj("MenuGrandeP", menu).Animator(Clip("Idle", 1), Clip("GemPlusCrystal", 1));
				m.MenuGrandePiscaIF3Stars = Obj("PiscaIF3Stars", menu).Animator(Clip("Pisca", 1));
				m.MenuGrandePiscaIF3Stars.enabled = false;
				m.DrumsSom = Sound("Drums");
				m.GemAndCrystalWon = Sound("GemAndCrystalWon");
				m.HammerExhaustionBar = HammerBar(menu);
				m.RemoveAdsPopUpPrefab = RemoveAdsPopUp();
				menu.Off();

				var timeOut = Banner("TimeOut", root, shadow, menu);
				var outBanner = Banner("OUT", root, shadow, menu);
				timeOut.OUT = outBanner.OUT = outBanner.gameObject.Off();
				return root;
			});
		}

		// A banner whose clip unlocks the shadow, then the panel.
		static MiniTimeOut Banner(string name, GameObject root, GameObject shadow, GameObject menu)
		{
			var go = Obj(name, root);
			go.Anim(Clip(name, 2, 0.5f, "UnlockShadow", 1.5f, "UnlockMenuGrande"));
			var banner = go.Add<MiniTimeOut>();
			banner.Shadow = shadow;
			banner.MenuGrande = menu;
			return banner;
		}

		static Animator Star(string name, GameObject parent)
		{
			var star = Obj(name, parent);
			star.Add<SpriteRenderer>();
			return star.Animator(Clip("EstrelaFixe", 1), Clip("LuzS", 1), Clip("LuzCerta", 1), Clip("EstrelaPisca", 1), Clip("EstrelaMa", 1));
		}

		// The won gem or crystal: its clip shows the rotating star.
		static GameObject Shine(string name, GameObject parent)
		{
			var go = Obj(name, parent);
			go.Anim(Clip(name, 1, 0.5f, "BeginStarAnim"));
			go.Add<MiniGemAnim>().StarRotate = Obj("StarRotate", go).Off();
			return go.Off();
		}

		// A gem or crystal slot: the mode button holding the dark sprite and its hidden shine.
		static GameObject Slot(string button, string name, GameObject parent, out GameObject shine)
		{
			var slot = Tappable(button, 24, parent).Off();
			var sprite = Sprite(name, slot);
			sprite.color = new Color32(50, 50, 50, 255);
			shine = Obj(name + "Shine", slot).Off();
			return sprite.gameObject;
		}

		static GameObject HammerBar(GameObject parent)
		{
			var go = Obj("HammerExhaustionBar", parent).Off();
			var bar = go.Add<MiniHammerEx>();
			bar.TheBar = Obj("TheBar", go);
			bar.Bar1 = Sprite("Bar1", go);
			bar.Bar2 = Sprite("Bar2", go);
			bar.Bar3 = Sprite("Bar3", go);
			bar.Bar4 = Sprite("Bar4", go);
			bar.Bar5 = Sprite("Bar5", go);
			return go;
		}

		// MenuGrande's remove-ads popup (shown only on ShowRemoveAdsPopUp): the two labels it
		// retitles and the backdrop (22) that closes it.
		static GameObject RemoveAdsPopUp()
		{
			return Engine.Prefab(() =>
			{
				var root = Obj("RemoveAdsPopUp", null, 0, 0, -17);
				var box = Obj("Box1", root);
				Text("Remove Ads", Obj("Spark", box), "Remove Ads?");
				Text("Remove Ads", Obj("Spark (1)", Obj("Spark (2)", box)), "+ Lifetime Hammer?");
				Tappable("RemoveAds", 22, root);
				return root;
			});
		}
	}
}
