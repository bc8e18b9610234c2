/*
 * Plays the opening and the ending scenes through the SceneTest helpers. The tests check the
 * music, the shown text and the scene the host is asked to load next.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class OpeningTests : SceneTest<Opening>
{
	[Fact]
	public void PlaysThroughToStage01()
	{
		Load("Opening");
		Assert.Equal("bgm_op", AudioController.music);
		Read("借助自然的力量\n靠人的祈祷除去灾厄。", "人们将这样的人\n称为咒术师。", "没有人的祈祷与自然之力\n咒术也不会起效。");
		Back();
		Assert.Equal("我们的村庄没有那座山的恩惠\n是无法生活的。", Text);
		Close();
		Assert.Equal("Stage01", SceneManager.loaded);
		Assert.Equal(1, GameEngine.stage_num);
		Assert.Null(AudioController.music);
	}
}

public class EndingTests : SceneTest<Ending>
{
	[Fact]
	public void PlaysThroughToTheResultsAndTheTitle()
	{
		Load("Ending");
		Assert.Equal("即使不再是山主，\n我也很清楚…", Text);
		// Both are switched off first, so the asserts after Close show that closing the text
		// turned them on.
		game.review.SetActive(false);
		game.logo.SetActive(false);
		Close();
		Assert.True(game.logo.activeSelf);
		Assert.True(game.review.activeSelf);
		Assert.Contains("bgm_select", AudioController.playing);

		game.BtnHome();
		Engine.RunUntilIdle();
		Assert.Equal("Title", SceneManager.loaded);
		Assert.Equal(-1, GameEngine.stage_num);
	}
}
