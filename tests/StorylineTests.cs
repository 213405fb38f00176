using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Tests
{
	// J23: the cutscene's events play its panels and end in "Level Menu".
	public class StorylineTests
	{
		[Fact]
		public void CutscenePlaysItsPanelsInOrderAndEndsInTheLevelMenu()
		{
			using (var play = new Play(("CurrentLevelToPass", 31), ("Language", "Portuguese")))
			{
				MiniStoryline.PlayStoryline = 2;
				SceneManager.LoadScene("Storyline");
				play.Do("wait 0.1");
				var story = GameObject.Find("Main Camera").GetComponent<MiniStoryline>();
				Assert.Equal("Storyline2First", story.First.sprite.name);
				play.Do("wait 6");
				Assert.True(story.Ballon1.activeSelf);
				Assert.Equal("O QUE FOI?", story.Ballon1.transform.Find("Text1").GetComponent<TextMesh>().text);
				Assert.True(story.Ballon2_Boss2.activeSelf);
				Assert.False(story.Ballon2_Boss1.activeSelf);
				Assert.False(story.Third.gameObject.activeSelf);
				play.Do("wait 5");
				Assert.Equal("Storyline", play.Scene);
				Assert.True(story.Fade.activeSelf);
				play.Do("wait 1");
				Assert.Equal("Level Menu", play.Scene);
			}
		}
	}
}
