using System.IO;
using System.Linq;
using ActTransmission;
using com.norriria.escapeInject;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class RulesTests : SceneTest<Manager01>
{
	[Fact]
	public void EveryTextRowIsATranslatedKey()
	{
		foreach (string line in File.ReadAllLines(Path.Combine(System.AppContext.BaseDirectory, "Resources", "TextData.txt"))) {
			// Each row is split on tabs. Its sixth column, with literal \n turned into newlines,
			// must be a key of the language table.
			string text = line.Split('\t')[5].Replace("\\n", "\n");
			Assert.True(LanguageTable.Instance.defaultUserDictionary.ContainsKey(text), line);
		}
	}

	[Fact]
	public void BackClosesTheTextAndOneUpscreen()
	{
		Load("Stage01");
		Assert.Equal(new[] { "TextShow" }, game.up_screen.up_data);
		Close();
		Assert.False(TextShown);
		Assert.Empty(game.up_screen.up_data);
		Assert.True(game.ui.tool.move.obj.activeSelf);

		// The placeholder view is renamed and switched off, so the test can see whether tapping
		// Sc01_Box opens it.
		GameObject view = game.up_screen.views[0];
		view.name = "Sc01_Box";
		view.SetActive(false);
		Tap("Sc01_Box");
		Assert.True(view.activeSelf);
		Tap("St01_Stick");
		// The stack is expected to list the view first and then the item close-up opened on top of
		// it.
		Assert.Equal(new[] { "Sc01_Box", "item_stick_01" }, game.up_screen.up_data);
		Close();
		Assert.False(TextShown);
		Assert.True(view.activeSelf);
		Assert.True(game.ui.tool.action.btn_back.activeSelf);
		// One Back is expected to close only the view that is left, once the text has been closed.
		Back();
		Assert.False(view.activeSelf);
		Assert.True(game.ui.tool.move.obj.activeSelf);
	}

	[Fact]
	public void ItemsGoIntoTheBarAndOnlyHeldOnesCanBeSelected()
	{
		Load("Stage01");
		Assert.Equal("", game.item.item_state);
		Assert.Equal("Item2", game.item.slot[1].GetComponent<UISprite>().spriteName);
		Assert.False(game.item.slot[2].activeSelf);

		Tap("St01_Stick");
		Assert.Equal("Item5_up", game.item.item_state);
		Assert.True(game.item.slot[2].activeSelf);
		// Slot 4 holds nothing yet, so the selection is expected to stay on the stick.
		game.ItemSelect(4);
		Assert.Equal("Item5_up", game.item.item_state);
		game.ItemSelect(1);
		Assert.Equal("Item1_use", game.item.item_state);
		Tap("St01_Bridge");
		Assert.Equal("需要能当作桥的东西\n才能去到对面…", Text);

		// Using the stick on the bridge is expected to clear the selection and hide its slot.
		// Selecting 5 again then does nothing.
		game.ItemSelect(5);
		Tap("St01_Bridge");
		Assert.Equal("", game.item.item_state);
		Assert.False(game.item.slot[2].activeSelf);
		game.ItemSelect(5);
		Assert.Equal("", game.item.item_state);
	}

	[Fact]
	public void TapsWaitForTheBlocker()
	{
		Load("Stage01");
		Close();
		// While the blocker is active, taps are expected to show no text.
		game.screen.blocker.SetActive(true);
		Tap("St01_Stick");
		Assert.False(TextShown);
		game.screen.blocker.SetActive(false);
		Tap("St01_Stick");
		Assert.True(TextShown);
	}

	[Fact]
	public void HintOpensOnlyWhenTheTopButtonsAreFree()
	{
		Load("Stage01");
		// While text is shown, BtnHint is expected to leave the hint closed.
		game.ui.hint.obj.SetActive(false);
		game.BtnHint();
		Assert.False(game.ui.hint.obj.activeSelf);
		Close();
		game.BtnHint();
		Assert.True(game.ui.hint.obj.activeSelf);
		Assert.True(game.ui.hint.hint_view.activeSelf);
		Assert.Equal("小岛上好像有什么。\n能不能用石头和木头\n搭起去小岛的路呢？", game.ui.hint.hint_label.text);
		Assert.StartsWith("捡起掉在路边的粗树枝。", game.ui.hint.answer_label.text);
	}

	[Fact]
	public void BookPagesAndCloses()
	{
		Load("Stage01");
		Close();
		Tap("Book_01_01");
		Assert.Equal("咒术杖和\n包围嫩芽的３块石头的图案。", Text);
		Assert.False(game.commons.book_01[0].activeSelf);
		Tap("Book_01_02");
		Assert.Equal("这是让植物变形的咒术\n和咒术需要的药物的制法。", Text);
		Tap("Book_01_02");
		Tap("Book_01_02");
		// The third tap on the open page shows sprite 3. The fourth closes the book and resets the
		// sprite to 0.
		Assert.Equal(3, game.commons.book_01[1].GetComponent<SpriteController>().GetNowSpriteNum());
		Assert.Equal("这代表着什么呢…", Text);
		Tap("Book_01_02");
		Assert.True(game.commons.book_01[0].activeSelf);
		Assert.False(game.commons.book_01[1].activeSelf);
		Assert.False(TextShown);
		Assert.Equal(0, game.commons.book_01[1].GetComponent<SpriteController>().GetNowSpriteNum());
	}

	[Fact]
	public void ClearWaitsForTheClearAndSavesAndSends()
	{
		Load("Stage01");
		// Before the flower is tapped, BtnNext is expected to load no scene.
		game.BtnNext();
		Engine.RunUntilIdle();
		Assert.Null(SceneManager.loaded);

		Close();
		Tap("St01_Flower");
		ClearTo("Stage02");
		Assert.Equal("Clear", PlayerPrefs.GetString("ClearStage1"));
		Assert.Equal(1, DataTransmission.posted.Single().value);
		// The scene load destroyed game, and a destroyed Object compares equal to null.
		Assert.True(game == null);
	}
}

public class GirlTalkTests : SceneTest<Manager02>
{
	[Fact]
	public void TheGirlTalksInTurnAndStartsAgain()
	{
		Load("Stage02");
		Tap("Girl");
		Assert.Equal("(…一直盯着我。\n是在警惕我吗？)", Text);
		Tap("Girl");
		Assert.Equal("完全没有在意我。", Text);
		Tap("Girl");
		Assert.Equal("(…一直盯着我。\n是在警惕我吗？)", Text);
		while (TextShown) {
			Close();
		}
		GameEngine.stage_num = 1;	// Stage01 has no Talk row
		Tap("Girl");
		Assert.False(TextShown);
	}
}

public class LocationTests : SceneTest<Manager04>
{
	[Fact]
	public void MovingShowsTheLocationAndRunsItsEvent()
	{
		Load("Stage04");
		Assert.True(game.screen.location[4].activeSelf);
		// The insect is hidden first, so moving from location 4 to 3 is expected to switch it back
		// on, with only the left button showing.
		game.st04_insect_after[0].gameObject.SetActive(false);
		game.LocationMove(-1);
		Assert.True(game.screen.location[3].activeSelf);
		Assert.False(game.screen.location[4].activeSelf);
		Assert.True(game.ui.tool.move.btn_left.activeSelf);
		Assert.False(game.ui.tool.move.btn_right.activeSelf);
		Assert.True(game.st04_insect_after[0].gameObject.activeSelf);
	}
}
