// Prefabs of the "Bazar" scene: the popups oClick opens (banana packs, remove ads, restore), the
// tutorial balloon and the walking minions with their route clips.
using UnityEngine;
using static Host.Build;

namespace Host
{
	public static class BazarPrefabs
	{
		/// <summary>The banana packs: the warning texts, BUY_IN_APP1..3 (20) with their store prices, "Close" (24).</summary>
		public static GameObject BuyBananas()
		{
			return Engine.Prefab(() =>
			{
				var root = Obj("BuyBananas", null, 0, 0, -17);
				var warning = Obj("Warning", root);
				Text("Text", warning, "First Purchase = Bananas x2");
				Text("Text (1)", warning, "First Purchase = Bananas x2");
				var prices = root.Add<MiniInAppPrices>();
				prices.Bananas1Price = Text("Price1", Tappable("BUY_IN_APP1", 20, root));
				prices.Bananas2Price = Text("Price2", Tappable("BUY_IN_APP2", 20, root));
				prices.Bananas3Price = Text("Price3", Tappable("BUY_IN_APP3", 20, root));
				Tappable("Close", 24, root);
				return root;
			});
		}

		/// <summary>Remove ads and lifetime hammer: the titles under "Box1", BUY_RemoveAds (20) with its price, the backdrop "RemoveAds" (22).</summary>
		public static GameObject RemoveAds()
		{
			return Engine.Prefab(() =>
			{
				var root = Obj("RemoveAdsPopUp", null, 0, 0, -17);
				var box = Obj("Box1", root);
				Text("Remove Ads", Obj("Spark", box), "Remove Ads?");
				Text("Remove Ads", Obj("Spark (1)", Obj("Spark (2)", box)), "+ Lifetime Hammer ?");
				var buy = Tappable("BUY_RemoveAds", 20, root);
				root.Add<MiniInAppPrices>().RemoveAds = Text("Price", buy);
				Tappable("RemoveAds", 22, root);
				return root;
			});
		}

		/// <summary>The restore message: its root "InAppsRestore" is the backdrop (22).</summary>
		public static GameObject Restore()
		{
			return Engine.Prefab(() =>
			{
				var root = Tappable("InAppsRestore", 22);
				Text("TextMessage (1)", root);
				Text("TextMessage (2)", root);
				return root;
			});
		}

		/// <summary>A tutorial balloon (18) whose "Text" and "Text2" the Tutorials type into.</summary>
		public static GameObject Balloon(string name)
		{
			return Engine.Prefab(() =>
			{
				var root = Tappable(name, 18);
				root.Add<AudioSource>();
				Text("Text", root);
				Text("Text2", root);
				return root;
			});
		}

		/// <summary>
		/// A minion walking the market: MiniWalkingMinions plays its route ("SalesMan", "BlackSmith",
		/// "Casa" or "Mar") on the Animator; the route's events turn the body, then END removes it.
		/// </summary>
		public static GameObject Walker(string name)
		{
			return Engine.Prefab(() =>
			{
				var root = Obj(name);
				var walker = root.Add<MiniWalkingMinions>();
				walker.anim = root.Animator(Clip("Idle", 1), Route("SalesMan"), Route("BlackSmith"), Route("Casa"), Route("Mar"));
				var body = Obj("Body", root);
				body.Add<SpriteRenderer>();
				walker.Directionanim = body.Animator(Clip("RightLeft", 0.5f), Clip("Top", 0.5f), Clip("Bot", 0.5f));
				walker.StopBack = Art("StopBack");
				walker.StopFront = Art("StopFront");
				return root;
			});
		}

		static AnimationClip Route(string name)
		{
			return Clip(name, 6, 0f, "RunLeft", 1.5f, "RunTop", 2.5f, "StopToBack", 3.5f, "RunBot", 4.5f, "RunRight", 5f, "StopToFront", 6f, "END");
		}
	}
}
