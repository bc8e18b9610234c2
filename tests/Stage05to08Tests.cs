/*
 * Plays Stages 05 to 08 to their ends. Each test loads a scene and drives its manager with taps,
 * item choices, number presses, drags and piece rotations. It asserts the texts, the active
 * objects and the saved PlayerPrefs values. Number puzzles get their answer text and their clear
 * and ng handlers first, then are tried once wrongly and once rightly. The Stage06 test sets the
 * root flag by hand before loading, and Stage07 ends on the joint screen, not the clear screen,
 * before going on.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class Stage05Tests : SceneTest<Manager05>
{
	/// <summary>
	/// Runs twice, once with each vine item selected and the other vine tapped. Both orders must
	/// complete the rope ladder.
	/// </summary>
	[Theory]
	[InlineData(11, "Up_Vine_02")]
	[InlineData(12, "Up_Vine_01")]
	public void PlaysThroughToStage06(int vine, string other_vine)
	{
		Load("Stage05");
		Read("累了就稍微休息一下吧。\n山可没有那么容易枯朽。", "谢谢你，我没事。");
		Back();

		Tap("St05_Vine_01");
		Assert.Equal("细而结实的藤蔓。", Text);
		Back();
		Tap("St05_Knife");
		Assert.Equal("得到了石刀", Text);
		Close();
		Item(10);
		Tap("St05_Vine_01");
		Assert.Equal("得到了细藤蔓", Text);
		Close();
		Item(10);
		Tap("St05_Vine_02");
		Assert.Equal("得到了粗藤蔓", Text);
		Assert.False(game.sc02_vine[4].GetComponent<SpriteRenderer>().enabled);
		Close();
		Item(vine);
		Tap(other_vine);
		Read("完成了绳梯。", "[绳梯]\n藤蔓编成的绳梯");
		Back();
		Item(14);
		Tap("St05_Ladder");
		Assert.Equal("这下可以爬上去了。", Text);
		Assert.True(game.sc03_ladder[1].activeSelf);
		Back();

		// With the answer set to 2580, the presses 2, 5, 8, 1 differ only in the last press and
		// fail, while 2, 5, 8, 0 opens the box.
		game.st05_input.answer_text = new[] { "2580" };
		Wire(game.st05_input, "clear", game.St05InputOk);
		Wire(game.st05_input, "ng", game.St05InputNg);
		Press(game.St05BtnInput, 2, 5, 8, 1);
		Assert.Equal("什么也没有发生…好像弄错了", Text);
		Back();
		Press(game.St05BtnInput, 2, 5, 8, 0);
		Read("缠绕着的藤蔓解开了。", "箱子打开了。");
		Assert.True(game.st05_box[1].activeSelf);
		Back();

		Tap("St06_Whistle");
		Assert.Equal("得到了石笛", Text);
		Close();
		Tap("St06_Filter");
		Assert.Equal("好像是双重底的构造。", Text);
		Back();
		Tap("St06_Root");
		Assert.Equal("得到了树根", Text);
		// Picking up the root also writes "get" under item_root_01, the key that Stage06Tests sets
		// before loading.
		Assert.Equal("get", PlayerPrefs.GetString("item_root_01"));
		Close();
		Item(13);
		Tap("Sc00_Bird");
		Assert.Equal("鸟迅速地飞走了。", Text);
		Assert.Equal("BirdFry", game.bird_anim.clip);
		Back();

		Tap("St05_Feather");
		Assert.Equal("刚刚的鸟的羽毛。\n仪式中需要用到，拿走它吧。", Text);
		ClearTo("Stage06");
	}
}

public class Stage06Tests : SceneTest<Manager06>
{
	[Fact]
	public void PlaysThroughToStage07WithTheRootFromStage05()
	{
		// Set before Load, so the scene starts with the root already held. Its pickup object is
		// hidden and slot 2 shows Item15.
		PlayerPrefs.SetString("item_root_01", "get");
		Load("Stage06");
		Assert.False(game.st06_root.activeSelf);
		Assert.Equal("Item15", game.item.slot[2].GetComponent<UISprite>().spriteName);
		// Turned off so that the later taps can be seen turning them on.
		game.st06_dish_root.SetActive(false);
		game.st06_dish_seed.SetActive(false);
		game.st06_boxgrass[5].SetActive(false);
		Assert.Equal("…对了，\n你看到开了大洞的树了吗？", Text);
		Close();

		Tap("St06_Seed");
		Assert.Equal("得到了种子", Text);
		Close();
		// The dish first takes item 16, which shows the seed on it, and then item 15 to finish the
		// mix.
		Item(16);
		Tap("St06_Dish");
		Assert.True(game.st06_dish_seed.activeSelf);
		Item(15);
		Tap("St06_Dish");
		Assert.Equal("好像调配成功了。", Text);
		Back();
		Tap("St06_Mix");
		Assert.Equal("得到了咒术药。", Text);
		Close();

		// Item 2 on the box first gives the spell hint. Item 17 shows box grass 5, and after that
		// item 2 opens the inside.
		Item(2);
		Tap("Sc01_BoxIn");
		Assert.Equal("可以用咒术\n让它变形吧。", Text);
		Back();
		Item(17);
		Tap("Sc01_BoxIn");
		Assert.True(game.st06_boxgrass[5].activeSelf);
		Item(2);
		Tap("Sc01_BoxIn");
		Assert.Equal("这回没有碍事的藤蔓。", Text);
		Assert.True(game.st06_boxin.activeSelf);
		Back();

		game.st06_input.answer_text = new[] { "3141" };
		Wire(game.st06_input, "clear", game.St06InputOk);
		Wire(game.st06_input, "ng", game.St06InputNg);
		Press(game.St06BtnInput, 3, 1, 4, 4);
		Assert.Equal("什么也没有发生…好像弄错了", Text);
		Back();
		Press(game.St06BtnInput, 3, 1, 4, 1);
		Assert.Equal("箱子打开了。", Text);
		Assert.True(game.st06_boxopen.activeSelf);
		Back();

		Tap("St06_Jewel");
		Assert.Equal("勾玉。\n寄宿着这座山的灵力。", Text);
		ClearTo("Stage07");
	}
}

public class Stage07Tests : SceneTest<Manager07>
{
	[Fact]
	public void PlaysThroughTheEndingStepsToStage08()
	{
		Load("Stage07");
		Close();

		Tap("St07_Bug");
		Assert.Equal("散发着神秘的光芒。", Text);
		Back();
		Tap("St07_Cage");
		Assert.Equal("得到了虫笼", Text);
		Close();
		Item(18);
		Tap("St07_Bug");
		Assert.Equal("得到了光虫", Text);
		Close();
		Item(19);
		Tap("St07_Dark");
		Assert.Equal("在昆虫的照明下明亮多了。", Text);
		Back();
		Tap("St07_Beads");
		Assert.Equal("得到了绳扣", Text);
		Close();
		Item(20);
		Tap("St07_SubWater");
		Assert.Equal("水流停止了。", Text);
		Back();
		Item(2);
		Tap("St07_Box_Close");
		// The box-top view must be the last entry added to the up-screen list.
		Assert.Equal("St07_BoxTop", game.up_screen.up_data[game.up_screen.up_data.Count - 1]);

		// With the answer set to 524, the presses 5, 2, 5 fail on the last digit and 5, 2, 4
		// match.
		game.st07_input.answer_text = new[] { "524" };
		Wire(game.st07_input, "clear", game.St07InputOk);
		Wire(game.st07_input, "ng", game.St07InputNg);
		Press(game.St07BtnInput, 5, 2, 5);
		Assert.Equal("什么也没有发生…好像弄错了", Text);
		Back();
		Press(game.St07BtnInput, 5, 2, 4);
		Assert.Equal("好美的鳞片。\n这下仪式需要的东西就齐了。", Text);
		Back();

		Tap("St07_Up_Alter");
		Assert.Equal("仪式的供品散发着光芒。", Text);
		// Music is started here, so the null check after the ending text shows that the text
		// stopped it.
		AudioController.PlayMusic("bgm_st07");
		Back();
		Assert.Equal("看起来准备已经完成了。", Text);
		// Six Next taps bring the ending dialogue to the line checked below.
		for (int row = 3; row <= 8; row++) {
			Next();
		}
		Assert.Equal("(骗人的。)", Text);
		Assert.Null(AudioController.music);
		Close();
		Assert.Equal("只要山能复苏\n我不会吝惜这条性命", Text);
		Close();
		// Stage 7's clear is saved in PlayerPrefs and the joint screen is shown. BtnNext then
		// loads Stage08 without going through the clear screen.
		Assert.Equal("Clear", PlayerPrefs.GetString("ClearStage7"));
		Assert.True(game.ui.joint.obj.activeSelf);
		Assert.Contains("レクタングル", Singleton<AdManager>.Instance.showing);
		Assert.DoesNotContain("上段バナー", Singleton<AdManager>.Instance.showing);

		game.BtnNext();
		Engine.RunUntilIdle();
		Assert.Equal("Stage08", SceneManager.loaded);
	}
}

public class Stage08Tests : SceneTest<Manager08>
{
	[Fact]
	public void PlaysThroughToTheEnding()
	{
		Load("Stage08");
		Read("剩下就是将供品放在祭坛上。\n快过去吧。", "仪式开始了，\n闪光划过祭坛。");
		Back();
		Assert.Equal("山的…记忆…", Text);
		Close();
		// The limiter starts off and is on once the book text has been read.
		Assert.False(game.btn.top_limiter);

		Tap("Book_01_01");
		Tap("Book_01_02");
		Tap("Book_01_02");
		Tap("Book_01_02");
		Read("(从没看过这个咒术。\n书上记载着这样的咒术吗？)", "有了这个咒术…\n也许可以拯救她的性命。\n书上写着需要３个\n刻着图案的三角石。");
		Assert.True(game.btn.top_limiter);
		Back();
		Assert.True(game.st08_up_book.GetComponent<Collider>().enabled);

		Tap("St08_Knife");
		Assert.Equal("得到了石刀", Text);
		Close();
		Tap("St08_Triangle");
		Assert.Equal("得到了三角石", Text);
		Close();
		Item(10);
		Tap("Up_Traiangle_01");
		Assert.Equal("给三角石雕上了图案", Text);
		Close();
		Tap("St08_Cloth");
		Assert.Equal("得到了湿润的布。", Text);
		Close();
		Tap("St08_Up_Dirt");
		Assert.Equal("污渍下出现了图案…", Text);
		Back();
		Item(22);
		Tap("St08_StoneUse");
		Assert.Equal("和三角石形状相同。\n镶嵌在凹槽中吧。", Text);
		Back();

		// Two pieces get answer spots at (1, 1) and (2, 1) and the answer text "12". Dragged there
		// without rotation they fail. After one rotation of the first piece and two of the second,
		// the same tap breaks the rock.
		var stone = game.st08_input.GetComponent<Gimmic_DragObject01>();
		Wire(stone, "clear", game.InputOk);
		Wire(stone, "ng", game.InputNg);
		stone.pieces = new[] { Engine.Blank("Triangle_A"), Engine.Blank("Triangle_B") };
		stone.answer_positions = new[] { Engine.Blank("Hollow_A").transform, Engine.Blank("Hollow_B").transform };
		stone.answer_positions[0].position = new Vector3(1, 1);
		stone.answer_positions[1].position = new Vector3(2, 1);
		stone.answer_text = new[] { "12" };
		Item(2);
		Drag(stone.pieces[0], new Vector3(1, 1));
		Drag(stone.pieces[1], new Vector3(2, 1));
		Tap("St08_StoneUse");
		Assert.Equal("什么也没有发生…好像弄错了", Text);
		Back();
		stone.pieces[0].GetComponent<ToggleRotation>().Change_Rotation();
		stone.pieces[1].GetComponent<ToggleRotation>().Change_Rotation();
		stone.pieces[1].GetComponent<ToggleRotation>().Change_Rotation();
		Tap("St08_StoneUse");
		Assert.Equal("岩石崩塌了！", Text);
		Back();

		Item(10);
		Tap("St08_UseKnife");
		Assert.Equal("粉碎吧！", Text);
		// The first two damage taps show no text. Only the third gives the broken text.
		Tap("St08_Damage_01");
		Tap("St08_Damage_02");
		Assert.False(TextShown);
		Tap("St08_Damage_03");
		Assert.Equal("好……碎掉了。", Text);
		Tap("St08_LightStones");
		Assert.Equal("得到了太阳石", Text);
		Close();
		Assert.True(game.ui.tool.top.obj.activeSelf);

		// Tapping the altar saves the Stage 8 clear before the ending text. Closing that text
		// loads Ending with stage_num at 9.
		Tap("St08_Up_Alter");
		Assert.Equal("Clear", PlayerPrefs.GetString("ClearStage8"));
		Read("黄金的光辉是\n无限生成生命的光辉。", "这块石头正是山本身…\n它代表了自然。");
		Back();
		Assert.Equal("Ending", SceneManager.loaded);
		Assert.Equal(9, GameEngine.stage_num);
	}
}
