/*
 * Checks UI components each on its own scene: the fade and its input-blocking collider, the clear
 * screen's timing, the hint tab's movie-gated answer, the joint's stage sprite, toolbar anchors
 * and buttons, and InitUI with unset parts. Each test gets its component with Scene<T>. Where it
 * matters, it sets GameEngine.stage_num, PlayerPrefs or ActData, then runs engine time to check
 * state partway through and after.
 */
using Ad.Extension;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class UiTests : EngineTest
{
	[Fact]
	public void FadeInOpensInputAndFadeOutKeepsItBlocked()
	{
		var fade = Scene<UI_Fade>();
		fade.Init();
		// The colors go from alpha 1 to alpha 0, so halfway through a one-second fade-in the alpha
		// lies between 0.3 and 0.7. The collider blocks input during the fade and is off once it
		// ends.
		fade.i_fade.start_color = new Color(0, 0, 0, 1);
		fade.i_fade.end_color = new Color(0, 0, 0, 0);
		fade.col2d.enabled = false;

		fade.StartCoroutine(fade.FadeIn(1f));
		Engine.Run(0.5f);
		Assert.True(fade.col2d.enabled);
		Assert.InRange(fade.obj.GetComponent<SpriteRenderer>().color.a, 0.3f, 0.7f);
		Engine.Run(0.6f);
		Assert.False(fade.col2d.enabled);
		Assert.Equal(0f, fade.obj.GetComponent<SpriteRenderer>().color.a);

		// After a fade-out the collider stays on and the alpha stays at 1.
		fade.StartCoroutine(fade.FadeOut(1f));
		Engine.Run(1.5f);
		Assert.True(fade.col2d.enabled);
		Assert.Equal(1f, fade.obj.GetComponent<SpriteRenderer>().color.a);
	}

	[Fact]
	public void ClearShowFreesTheButtonAndTheHidesUseTheTimeGiven()
	{
		var clear = Scene<UI_Clear>();
		clear.obj.SetActive(false);
		clear.btn_clear.GetComponent<Collider2D>().enabled = false;

		clear.StartCoroutine(clear.ClearShow());
		// At 2 seconds the button's collider is still off. By 3 seconds the clear is shown and its
		// button is enabled.
		Engine.Run(2f);
		Assert.False(clear.btn_clear.GetComponent<Collider2D>().enabled);
		Engine.Run(1f);
		Assert.True(clear.obj.activeSelf);
		Assert.True(clear.btn_clear.GetComponent<Collider2D>().enabled);

		clear.StartCoroutine(clear.ClearHide_A(0.3f));
		// The time passed in becomes the button's TweenAlpha duration, and the object is hidden
		// just after that time. With no argument, the duration lies between 1.4 and 2.0.
		Assert.Equal(0.3f, clear.btn_clear.GetComponent<TweenAlpha>().duration);
		Engine.Run(0.32f);
		Assert.False(clear.obj.activeSelf);

		clear.obj.SetActive(true);
		clear.StartCoroutine(clear.ClearHide_A());
		Assert.InRange(clear.btn_clear.GetComponent<TweenAlpha>().duration, 1.4f, 2.0f);

		clear.obj.SetActive(true);
		// With zero time, ClearHide_B hides the object after a single step.
		clear.StartCoroutine(clear.ClearHide_B(0f));
		Engine.Step();
		Assert.False(clear.obj.activeSelf);
	}

	[Fact]
	public void HintAnswerStaysLockedUntilUnlockedAndStaysUnlockedAfterAReload()
	{
		// At stage 3 the answer starts locked. A skipped movie leaves it hidden, cancelling goes
		// back to the hint tab, and a finished movie unlocks it. The unlock still holds after
		// Stage03 is loaded again.
		GameEngine.stage_num = 3;
		var hint = Scene<UI_Hint>();
		hint.Init();
		hint.SetHintText("頑丈な木の棒を入手した", "鳥は勢いよく飛び去った。");
		Assert.Equal("得到了结实的木棒", hint.hint_label.text);
		Assert.Equal("鸟迅速地飞走了。", hint.answer_label.text);

		hint.TabChange("answer");
		Assert.True(hint.movie_window.activeSelf);
		Assert.False(hint.answer_view.activeSelf);
		AdInterstitial.RaiseMovieEvent("movie", MovieState.SKIP);
		Assert.False(hint.answer_view.activeSelf);

		hint.MovieAdsCansel();
		Assert.True(hint.hint_view.activeSelf);
		Assert.True(hint.hint_tab.activeSelf);
		Assert.False(hint.movie_window.activeSelf);

		AdInterstitial.RaiseMovieEvent("movie", MovieState.FINISH);
		Assert.True(hint.answer_view.activeSelf);
		hint.TabChange("answer");
		Assert.True(hint.answer_view.activeSelf);

		SceneManager.LoadScene("Stage03");
		hint = Scene<UI_Hint>();
		hint.Init();
		hint.TabChange("answer");
		Assert.True(hint.answer_view.activeSelf);

		// Stage 4 needs its own finished movie. At stage 5 the tab stays locked until MovieAds is
		// called.
		GameEngine.stage_num = 4;
		hint.TabChange("answer");
		Assert.True(hint.movie_window.activeSelf);
		AdInterstitial.RaiseMovieEvent("movie", MovieState.FINISH);
		Assert.True(hint.answer_view.activeSelf);

		GameEngine.stage_num = 5;
		hint.TabChange("answer");
		Assert.False(hint.answer_view.activeSelf);
		hint.MovieAds();
		Assert.True(hint.answer_view.activeSelf);
	}

	[Fact]
	public void JointShowsTheStageDigit()
	{
		GameEngine.stage_num = 7;
		var joint = Scene<UI_Joint>();
		joint.Init();
		// A stage_num of 7 gives the sprite name stage_number_07.
		Assert.Equal("stage_number_07", joint.st_num_01.spriteName);
	}

	[Fact]
	public void ToolbarAnchorsFollowTerminalAndOffsets()
	{
		var tool = Scene<UI_Toolbar>();
		var top = tool.top.obj.GetComponent<UI2DSprite>();
		var bottom = tool.bottom.obj.GetComponent<UI2DSprite>();

		tool.Init();
		// With no offsets, the top bar's bottom anchor is -100 and the bottom bar's top anchor is
		// 158.
		Assert.Equal(-100, top.bottomAnchor.absolute);
		Assert.Equal(158, bottom.topAnchor.absolute);
		Assert.False(tool.bottom.text_frame.activeSelf);

		GameEngine.stage_num = 1;
		Act.ActData.SetInt("tool_top", 40);
		Act.ActData.SetInt("tool_bottom", 30);
		Act.ActData.SetInt("tool_bottom_ipad", 12);
		tool.Init();
		// With offsets of 40 and 30, the top bar's bottom anchor moves to -100 - 40 = -140 and the
		// bottom bar's top anchor to 158 + 30 = 188. The outer anchors become -40 and 30.
		Assert.Equal(-40, top.topAnchor.absolute);
		Assert.Equal(-140, top.bottomAnchor.absolute);
		Assert.Equal(188, bottom.topAnchor.absolute);
		Assert.Equal(30, bottom.bottomAnchor.absolute);

		// On ios_tablet the bottom bar uses tool_bottom_ipad, 12, giving 158 + 12 = 170. The top
		// bar keeps -40.
		PlayerPrefs.SetString("use_terminal", "ios_tablet");
		tool.Init();
		Assert.Equal(-40, top.topAnchor.absolute);
		Assert.Equal(170, bottom.topAnchor.absolute);
		Assert.Equal(12, bottom.bottomAnchor.absolute);
	}

	[Fact]
	public void ToolbarButtonsSwitch()
	{
		var tool = Scene<UI_Toolbar>();
		tool.ChangeBtnMode("action");
		Assert.True(tool.action.obj.activeSelf);
		Assert.False(tool.move.obj.activeSelf);
		tool.ChangeBtnMode("move");
		Assert.False(tool.action.obj.activeSelf);
		Assert.True(tool.move.obj.activeSelf);

		tool.ChangeBtnAction("tap");
		Assert.True(tool.action.btn_tap.activeSelf);
		Assert.False(tool.action.btn_back.activeSelf);
		tool.ChangeBtnAction("nothing");
		Assert.False(tool.action.btn_tap.activeSelf || tool.action.btn_back.activeSelf || tool.action.btn_close.activeSelf);

		// At stage 3, move mode 1 shows both left and right, 2 shows only left, and 5 shows the
		// center without left.
		GameEngine.stage_num = 3;
		tool.ChangeBtnMove(1);
		Assert.True(tool.move.btn_left.activeSelf && tool.move.btn_right.activeSelf);
		tool.ChangeBtnMove(2);
		Assert.True(tool.move.btn_left.activeSelf);
		Assert.False(tool.move.btn_right.activeSelf);
		tool.ChangeBtnMove(5);
		Assert.True(tool.move.btn_center.activeSelf);
		Assert.False(tool.move.btn_left.activeSelf);
	}

	[Fact]
	public void InitUISkipsPartsLeftUnassigned()
	{
		var ui = Scene<UIManager>();
		// With tool, hint and joint set to null, InitUI still hides the menu and sets up the fade
		// image.
		ui.tool = null;
		ui.hint = null;
		ui.joint = null;
		ui.InitUI();
		Assert.False(ui.menu.obj.activeSelf);
		Assert.NotNull(ui.fade.i_fade);
	}
}
