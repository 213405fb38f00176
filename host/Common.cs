// Pieces shared by the Bazar, Level Menu and Whack The Mole stand-ins: the camera, "HUDS" with
// oClick and its common fields, and the loading, options and fake-loading prefabs.
using UnityEngine;
using static Host.Build;

namespace Host
{
	public static class Common
	{
		public static GameObject Camera()
		{
			var camera = Obj("Main Camera", null, 0, 0, -20);
			camera.Add<Camera>();
			camera.Add<AudioSource>();
			return camera;
		}

		/// <summary>"HUDS": oClick with an AudioSource, its sounds and the shared prefabs.</summary>
		public static oClick Huds()
		{
			var huds = Obj("HUDS");
			huds.Add<AudioSource>();
			var click = huds.Add<oClick>();
			click.ButtonPressed = Sound("ButtonPressed");
			click.Error = Sound("Error");
			click.PowerUp = Sound("PowerUp");
			click.Taching = Sound("Taching");
			click.LoadingPrefab = LoadingPrefab();
			click.OptionsMenuPrefab = OptionsPrefab();
			return click;
		}

		public static GameObject LoadingPrefab()
		{
			return Engine.Prefab(() =>
			{
				var root = Obj("Loading", null, 0, 0, -19);
				Text("Text", root, "Loading");
				return root;
			});
		}

		/// <summary>The options popup: titles, PT and EN (13) each with a "Button" sprite, and the backdrop (22).</summary>
		public static GameObject OptionsPrefab()
		{
			return Engine.Prefab(() =>
			{
				var root = Obj("OptionsMenu", null, 0, 0, -17);
				Text("Text", root, "Language");
				Text("Text (1)", root, "Language");
				Sprite("Button", Tappable("PT", 13, root));
				Sprite("Button", Tappable("EN", 13, root));
				Tappable("OptionsPopUp", 22, root);
				return root;
			});
		}

		/// <summary>
		/// The inactive "FakeLoading" object: its clip plays when it is shown and sends ChangeScene,
		/// then EndLoad. The scene builder fills the fields its views need.
		/// </summary>
		public static MiniFakeLoading FakeLoading(oClick click)
		{
			var go = Obj("FakeLoading", null, 6, -0.5f, -18);
			go.Add<AudioSource>();
			var fake = go.Add<MiniFakeLoading>();
			fake.anim = go.Anim(Clip("FakeLoading", 1, 0.5f, "ChangeScene", 1f, "EndLoad"));
			fake.OpeningOut = Sound("OpeningOut");
			click.FakeLoading = go.Off();
			return fake;
		}
	}
}
