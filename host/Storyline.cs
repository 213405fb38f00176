// Scene "Storyline": the cutscene after a boss. The camera's clip sends MiniStoryline's events in
// order and ends by loading "Level Menu".
using UnityEngine;
using static Host.Build;

namespace Host
{
	/// <summary>
	/// The cutscene is built entirely on the camera object, which also carries MiniStoryline.
	/// </summary>
	public static class Storyline
	{
		public static void Build()
		{
			var camera = Common.Camera();
			var story = camera.Add<MiniStoryline>();
			// One 12-second clip, read as time and name pairs. The clip sits on the camera, so
			// MiniStoryline there gets BossSound at 0.5 seconds, then each following name in turn,
			// up to AfterFade at 11.5.
			camera.Anim(Clip("Storyline", 12, 0.5f, "BossSound", 2f, "AfterFirst", 3f, "MisionMADSound",
				4f, "SecondFirstBallon", 5.5f, "SecondLastBallon", 7f, "AfterSecond", 8f, "MinionTalkSound",
				9f, "ThirdBallon", 10.5f, "AfterThird", 11.5f, "AfterFade"));
			// Reuses the AudioSource that Common.Camera already put on the camera instead of
			// adding a second one.
			story.CameraAudio = camera.GetComponent<AudioSource>();
			story.BossOnFire = Sound("BossOnFire");
			story.BossSHOCKED = Sound("BossSHOCKED");
			story.SHOCK = Sound("SHOCK");
			story.MinionMAD = Sound("MinionMAD");
			story.MinionNormalTalk = Sound("MinionNormalTalk");

			story.First = Sprite("First", null);
			story.Second = Sprite("Second", null);
			// Second and Third start inactive. Third gets its two texts before it is switched off,
			// so they begin hidden along with it.
			story.Second.gameObject.Off();
			story.Third = Sprite("Third", null);
			Text("Text1", story.Third.gameObject, "NEW BOSS?");
			Text("Text2", story.Third.gameObject, "NEW BOSS?");
			story.Third.gameObject.Off();
			story.Storyline1First = Art("Storyline1First");
			story.Storyline1Second = Art("Storyline1Second");
			story.Storyline1Third = Art("Storyline1Third");
			story.Storyline2First = Art("Storyline2First");
			story.Storyline2Second = Art("Storyline2Second");
			story.Storyline2Third = Art("Storyline2Third");

			// The balloons and Fade all start inactive. Only Ballon1 carries texts, and both of
			// them read WHAT HAPPENED?
			story.Ballon1 = Obj("Ballon1").Off();
			Text("Text1", story.Ballon1, "WHAT HAPPENED?");
			Text("Text2", story.Ballon1, "WHAT HAPPENED?");
			story.Ballon2_Boss1 = Obj("Ballon2_Boss1").Off();
			story.Ballon2_Boss2 = Obj("Ballon2_Boss2").Off();
			story.Ballon3 = Obj("Ballon3").Off();
			story.Fade = Obj("Fade").Off();
			story.LoadingPrefab = Common.LoadingPrefab();
		}
	}
}
