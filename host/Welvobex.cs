// Scene "welvobex": the splash. The intro clip on "Intro" sends StartJump, then PassarDeMenu.
using UnityEngine;
using static Host.Build;

namespace Host
{
	public static class Welvobex
	{
		public static void Build(string preset)
		{
			// At most one helper is made, chosen by the preset string. Any other value, null
			// included, adds neither. The helper is created ahead of everything else in the scene.
			if (preset == "reset") Obj("Reset_Everything").Add<Reset_Everything>();
			if (preset == "unlock") Obj("Unlock_Everything").Add<Unlock_Everything>();
			// Named Main Camera because Camera.main finds the camera by that object name.
			var camera = Obj("Main Camera", null, 0, 0, -20);
			camera.Add<Camera>();
			camera.Add<AudioSource>();

			var intro = Obj("Intro");
			intro.Add<AudioSource>();
			intro.Add<WelvobexStart>();
			var anim2 = intro.Anim(Clip("Intro", 4, 1.5f, "StartJump", 3.5f, "PassarDeMenu"));
			// Both clips are built disabled and handed to SplashScreenGame as anim2 and anim.
			// Intro's clip lasts 4 seconds, sending StartJump at 1.5 and PassarDeMenu at 3.5.
			anim2.enabled = false;

			var splash = Obj("Splash");
			var anim = splash.Anim(Clip("SplashFade", 1));
			anim.enabled = false;
			var screen = splash.Add<SplashScreenGame>();
			screen.anim = anim;
			screen.anim2 = anim2;
			screen.Mastigar = Sound("Mastigar");
			screen.CaraCyvatraObj = Logo("CaraCyvatra", splash);
			screen.DenteCimaObj = Logo("DenteCima", splash);
			screen.DenteBaixoObj = Logo("DenteBaixo", splash);
			screen.CyvatraLetraObj = Logo("CyvatraLetra", splash);

			Obj("Login").Add<Login>();
			Obj("MiniAchievements").Add<MiniAchievements>();
			Obj("VideoAds").Add<VideoAds>();
			Obj("AddMoby").Add<AddMoby>();
			Obj("Analytics").Add<MiniAnalyticsLeavers>();
		}

		static GameObject Logo(string name, GameObject parent)
		{
			var logo = Obj(name, parent);
			logo.Anim(Clip(name + "Jump", 1)).enabled = false;
			return logo;
		}
	}
}
