// Scene "Bazar": the market with the blacksmith and the salesman. "HUDS" (oClick), "HUDManager"
// and its top bar, the Tutorials, the fake loading that swaps the three views (BazarScene,
// BlacksmithScene, SalesmanScene), the first visit's welcome, idle talk, walking minions, the
// reward ad button and the shop popups (BazarPrefabs.cs).
using UnityEngine;
using static Host.Build;

namespace Host
{
	public static class Bazar
	{
		public static void Build()
		{
			foreach (var music in new[] { "BgLevelMenu", "BgBazar", "BgBlackSmith", "BgSalesMan" })
				Engine.RegisterResource(music, () => Sound(music));
			Common.Camera();

			var click = Common.Huds();
			click.SalesManButtonPressed = Art("SalesManButtonPressed");
			click.BlackSmithButtonPressed = Art("BlackSmithButtonPressed");
			click.RemoveAdsPrefab = BazarPrefabs.RemoveAds();
			click.RestorePopUpPrefab = BazarPrefabs.Restore();
			click.BuyBananasPrefab = BazarPrefabs.BuyBananas();
			click.HammerSpark = Engine.Prefab(() => Obj("HammerSpark"));
			click.MinusBanana = Engine.Prefab(() => Obj("MinusBanana"));

			var hudGo = Obj("HUDManager");
			hudGo.Add<AudioSource>().clip = Sound("BgBazar");
			var hud = hudGo.Add<HUDManager>();
			click.TheHUDManager = hud;

			var tutGo = Obj("Tutorials");
			var tut = tutGo.Add<Tutorials>();
			tut.RightTutorialBallon = BazarPrefabs.Balloon("TutorialRight");
			click.TheTutorials = tut;

			// The top bar on every view, under "HUDS" (the first visit removes it).
			var bar = click.gameObject;
			hud.Sound = Obj("SoundOn", Tappable("Sound", 13, bar));
			Tappable("Options", 13, bar);
			var bazarButton = Sprite("Sprite", Tappable("Bazar", 16, bar));
			hud.TotalBananasText = Bananas("text_bananas", bar);
			hud.TotalBananasText2 = Bananas("text_bananas (2)", bar);
			hud.GemAndCrystalHUDSUnlock = Obj("GemsAndCrystals", bar);
			hud.TotalGemsText = Text("text_gems", hud.GemAndCrystalHUDSUnlock);
			hud.TotalCrystalsText = Text("text_crystals", hud.GemAndCrystalHUDSUnlock);
			var plusGo = Obj("plus_text_bananas", bar);
			var plus = plusGo.Add<MiniPlusBananas>();
			plus.textbananas = hud.TotalBananasText;
			plus.textbananas2 = hud.TotalBananasText2;
			plus.plustextbananas = Text("plus", plusGo);
			plus.plustextbananas2 = Text("plus (2)", plusGo);
			plus.enabled = false;
			hud.HammerExhaustion = Obj("HammerExhaustion", bar);
			hud.HammerExhaustionHUD = Sprite("HammerBar", hud.HammerExhaustion);
			var exButton = Tappable("ExButton", 16, bar);
			hud.ExhaustionTimerText = Text("ExhaustionTimer", exButton);
			hud.ExhaustionTimerText2 = Text("ExhaustionTimer (2)", exButton);
			hud.ExhaustionButton = exButton.Off();
			(hud.Tool1, hud.Tool1Locket) = Slot("Tool1", bar, true);
			(hud.Tool2, hud.Tool2Locket) = Slot("Tool2", bar, true);
			(hud.Tool3, hud.Tool3Locket) = Slot("Tool3", bar, false);
			(hud.Tool4, hud.Tool4Locket) = Slot("Tool4", bar, false);

			// The market: the two shop buttons, the restore button and the walking minions.
			var market = Obj("BazarScene");
			var (smithButton, smithSprite, smithAnim) = ShopButton("BlackSmithButton", market);
			var (salesButton, salesSprite, salesAnim) = ShopButton("SalesManButton", market);
			Tappable("RestoreInApps", 20, market);
			var minions = Obj("Minions", market).Add<MiniMinionsManager>();
			minions.Anim1 = BazarPrefabs.Walker("Minion1 - SalesMan");
			minions.Anim2 = BazarPrefabs.Walker("Minion2 - BlackSmith");
			minions.Anim3 = BazarPrefabs.Walker("Minion3 - Casa");
			minions.Anim4 = BazarPrefabs.Walker("Minion4 - Ver Mar");

			// The blacksmith: his idle talk, the hand's hammer clip, the anvil, the reward ad
			// button, the lifetime hammer offer and his first-visit balloon.
			var forge = Obj("BlacksmithScene");
			var smith = Obj("BlackSmith", forge);
			var smithVoice = smith.Add<AudioSource>();
			var smithTalk = smith.Add<MiniRandomTalk>();
			smithTalk.BlackSmithIdle1 = Sound("BlackSmithIdle1");
			smithTalk.BlackSmithIdle2 = Sound("BlackSmithIdle2");
			smithTalk.BlackSmithIdle3 = Sound("BlackSmithIdle3");
			smithTalk.BlackSmithMouth = Obj("Mouth", smith).Animator(Clip("MouthIdle", 1), Clip("Mouth", 1));
			click.BlackSmithHand = Obj("BlackSmithHand", forge).Anim(Clip("BlackSmithHand", 30));
			var anvil = Tappable("FixHammerClick", 17, forge);
			click.BlackSmithForAudio = anvil.Add<AudioSource>();
			click.BlackSmithHammerHit1 = Sound("BlackSmithHammerHit1");
			click.BlackSmithHammerHit2 = Sound("BlackSmithHammerHit2");
			var reward = Tappable("PublicidadeReward", 16, forge);
			var lifetime = Tappable("BUY_HAMMER", 20, forge);
			click.LifetimeHammer_Button = Text("LifetimeHammer_Button", lifetime, "Lifetime Hammer ?");
			hud.LifetimeHammerButton = lifetime;
			var balloon = Tappable("TutorialBlackSmith", 18, forge);
			Text("Text", balloon);
			Text("Text2", balloon);
			tut.BlackSmithBallon = balloon.Off();
			forge.Off();

			// The salesman: his idle talk, the banana shop button and the four power-ups.
			var shop = Obj("SalesmanScene");
			var salesman = Obj("SalesMan", shop);
			var salesVoice = salesman.Add<AudioSource>();
			var hello = Sound("SalesManHelloAndIdle");
			salesman.Add<MiniRandomTalk>().SalesManHelloAndIdle = hello;
			click.SalesManForAudio = salesVoice;
			click.SalesManBUY1 = Sound("SalesManBUY1");
			click.SalesManBUY2 = Sound("SalesManBUY2");
			Tappable("MoreBananas", 17, shop);
			(hud.Tool1Description, hud.Tool1Descriptionn, hud.Tool1BananaIcon, hud.BUYTool1Locket) = Item("Tool1", "500", shop);
			(hud.Tool2Description, hud.Tool2Descriptionn, hud.Tool2BananaIcon, hud.BUYTool2Locket) = Item("Tool2", "777", shop);
			(hud.Tool3Description, hud.Tool3Descriptionn, hud.Tool3BananaIcon, hud.BUYTool3Locket) = Item("Tool3", "300", shop);
			(hud.Tool4Description, hud.Tool4Descriptionn, hud.Tool4BananaIcon, hud.BUYTool4Locket) = Item("Tool4", "400", shop);
			shop.Off();

			var fake = Common.FakeLoading(click);
			fake.BazarScene = market;
			fake.BlacksmithScene = forge;
			fake.SalesmanScene = shop;
			fake.BlacksmithButton = smithSprite;
			fake.SalesmanButton = salesSprite;
			fake.BlackSmithButtonNotPressed = smithSprite.sprite;
			fake.SalesManButtonNotPressed = salesSprite.sprite;
			fake.BazarButton = bazarButton;
			fake.BazarSprite = Art("BazarSprite");
			fake.LevelMenuSprite = bazarButton.sprite = Art("LevelMenuSprite");
			fake.tut = tut;
			fake.BlackSmithTalking = smithVoice;
			fake.BlackSmithHello = Sound("BlackSmithHello");
			fake.SalesManTalking = salesVoice;
			fake.SalesManHelloAndIdle = hello;

			// The first visit: the shops stay shut and the welcome clip leads into the tutorial.
			var welcomeGo = Obj("Welcome");
			var welcome = welcomeGo.Add<MiniBazarWelcome>();
			welcome.BlackSmithButton = smithButton.GetComponent<BoxCollider2D>();
			welcome.BlackSmithAnim = smithAnim;
			welcome.SalesManButton = salesButton.GetComponent<BoxCollider2D>();
			welcome.SalesManAnim = salesAnim;
			welcome.anim = welcomeGo.Anim(Clip("Welcome", 6, 6f, "EndOfWelcome"));
			welcome.anim.enabled = false;

			var ads = Obj("VideoAds").Add<VideoAds>();
			ads.BlackSmithPublicidadeRewardButton = reward;
			ads.Plusanim = plus;
			click.Video = ads;
			Obj("Analytics").Add<MiniAnalyticsLeavers>();
		}

		/// <summary>A banana total, which pulses red through MiniRedBanana when short.</summary>
		static TextMesh Bananas(string name, GameObject parent)
		{
			var text = Text(name, parent);
			text.gameObject.Add<MiniRedBanana>().thistextcolor = text;
			return text;
		}

		/// <summary>A tool slot (Tool1 and Tool2 tappable on layer 12): its count two levels down, its lock beside it.</summary>
		static (TextMesh, GameObject) Slot(string name, GameObject parent, bool tappable)
		{
			var slot = tappable ? Tappable(name, 12, parent) : Obj(name, parent);
			return (Text(name + " Amount", Obj("Counter", slot), "0"), Obj(name + "Locket", parent).Off());
		}

		/// <summary>A shop button on layer 16 whose child sprite has an idle clip.</summary>
		static (GameObject, SpriteRenderer, Animation) ShopButton(string name, GameObject parent)
		{
			var button = Tappable(name, 16, parent);
			var art = Obj("Sprite", button);
			var sprite = art.Add<SpriteRenderer>();
			sprite.sprite = Art(name + "NotPressed");
			return (button, sprite, art.Anim(Clip(name + "Idle", 2)));
		}

		/// <summary>A power-up for sale: the buy button (17), its price labels and banana icon in a price group, its lock.</summary>
		static (TextMesh, TextMesh, GameObject, GameObject) Item(string tool, string price, GameObject parent)
		{
			var group = Obj("Price", Tappable(tool + "BUY", 17, parent));
			return (Text(tool + "Description", group, price), Text(tool + "Descriptionn", group, price),
				Obj(tool + "BananaIcon", group), Obj("BUY" + tool + "Locket", parent).Off());
		}
	}
}
