using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>Plays a scene through its script on a blank placeholder scene, as a player would.</summary>
public abstract class SceneTest<T> : EngineTest where T : GameManager
{
	protected T game;

	protected void Load(string scene)
	{
		GameEngine.SceneLoad(scene);
		SceneManager.loaded = null;
		game = (T)Engine.BuildScene(typeof(T));
		Engine.RunUntilIdle();
	}

	protected string Text { get { return game.ui.text.label.text; } }

	protected bool TextShown { get { return game.ui.tool.bottom.text_frame.activeSelf; } }

	bool Shows(GameObject button)
	{
		return game.ui.tool.action.obj.activeSelf && button.activeSelf;
	}

	protected void Tap(string name)
	{
		Tap(Engine.Find(name) ?? Engine.Blank(name));
		Engine.RunUntilIdle();
	}

	protected void Item(int num)
	{
		game.ItemSelect(num);
	}

	/// <summary>The text window's tap button; it must show.</summary>
	protected void Next()
	{
		Assert.True(Shows(game.ui.tool.action.btn_tap), "no tap button for " + Text);
		game.TapBtnAction();
		Engine.RunUntilIdle();
	}

	protected void Back()
	{
		Assert.True(Shows(game.ui.tool.action.btn_back), "no back button for " + Text);
		game.BackBtnAction();
		Engine.RunUntilIdle();
	}

	/// <summary>Presses a scene's number buttons one after another.</summary>
	protected void Press(System.Action<int> button, params int[] nums)
	{
		foreach (int num in nums) {
			button(num);
			Engine.RunUntilIdle();
		}
	}

	/// <summary>Taps through the text shown and closes it.</summary>
	protected void Close()
	{
		while (Shows(game.ui.tool.action.btn_tap)) {
			Next();
		}
		Back();
	}

	/// <summary>Shows the text, then taps through to its end.</summary>
	protected void Read(params string[] texts)
	{
		foreach (string text in texts) {
			if (text != texts[0]) {
				Next();
			}
			Assert.Equal(text, Text);
		}
		Assert.False(Shows(game.ui.tool.action.btn_tap));
	}

	/// <summary>The clear: closing the clear text shows the clear, whose button leads on.</summary>
	protected void ClearTo(string next_scene)
	{
		Close();
		Assert.True(game.ui.clear.btn_clear.GetComponent<Collider2D>().enabled);
		game.BtnNext();
		Engine.RunUntilIdle();
		Assert.Equal(next_scene, SceneManager.loaded);
	}
}
