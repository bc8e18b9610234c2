/*
 * Plays Stages 02, 03 and 04 through to their clears. Each test loads its scene and drives the
 * game manager with taps, item choices, number presses and drags, asserting the text shown and
 * which objects are active. Before each puzzle the test fixes the answer, pieces or scene state
 * the puzzle reads. Each puzzle is then tried once wrongly and once rightly, so both result texts
 * are checked.
 */
using UnityEngine;
using Xunit;

public class Stage02Tests : SceneTest<Manager02>
{
	[Fact]
	public void PlaysThroughToStage03()
	{
		Load("Stage02");
		// Turned off first, so the check after the seedling text shows that the text turns it on.
		game.st02_circle.SetActive(false);
		Read("(贯穿天空的大树…)", "(能感到强大的力量…\n这里好像就是山的中心。)");
		Back();
		Assert.Equal("(深山里竟会有少女？\n不，她的气息并非人类…)", Text);
		Assert.True(game.sc02_woman.activeSelf);
		Close();

		Tap("St02_Up_Wolf_01");
		Assert.Equal("被狼挡住了路，无法前进。", Text);
		Tap("St02_Mushroom");
		Read("得到了蘑菇", "[蘑菇]\n有催眠效果的蘑菇");
		Back();
		Item(6);
		Tap("St02_Up_Wolf_01");
		Assert.Equal("好像因为蘑菇孢子而沉睡了。", Text);
		Assert.True(game.st02_wolf[1].activeSelf);
		Back();
		Tap("St02_Stone");
		Assert.Equal("得到了圆石。", Text);
		Close();

		Tap("St02_Seedling");
		Assert.Equal("…使用咒术吧。", Text);
		Next();
		Assert.True(game.st02_circle.activeSelf);
		Assert.Equal("(那也是山主的力量吗？)", Text);
		Back();
		Item(7);
		Tap("St02_Up_Seedling");
		Assert.Equal("阵就摆成这样。\n接下来去找咒术需要的东西吧。", Text);
		Back();

		// The gimmick's clear and ng events go to the manager's InputOk and InputNg, which is how
		// a drag result reaches the text shown.
		var grass = game.st02_input.GetComponent<Gimmic_DragObject>();
		Wire(grass, "clear", game.InputOk);
		Wire(grass, "ng", game.InputNg);
		grass.pieces = new[] { Engine.Blank("Stone_A"), Engine.Blank("Stone_B"), Engine.Blank("Stone_C") };
		grass.answer_positions = new[] { Engine.Blank("Spot_A").transform, Engine.Blank("Spot_B").transform, Engine.Blank("Spot_C").transform };
		// Answer spot i is placed at (i + 1, 2). For example, spot 0 is at (1, 2) and spot 2 is at
		// (3, 2).
		for (int i = 0; i < 3; i++) {
			grass.answer_positions[i].position = new Vector3(i + 1, 2);
		}
		// With item 2 selected and no piece moved yet, tapping the grass gives the wrong-answer
		// text.
		Item(2);
		Tap("St02_Grass");
		Assert.Equal("什么也没有发生…好像弄错了", Text);
		Back();
		// Each piece i goes to (i + 1, 2), the position of answer spot i, so all three pieces
		// match.
		for (int i = 0; i < 3; i++) {
			Drag(grass.pieces[i], new Vector3(i + 1, 2));
		}
		Tap("St02_Grass");
		Engine.RunUntilIdle();
		Assert.Equal("成功了，它成长了。", Text);
		Assert.True(game.sc02_monument.activeSelf);
		Back();

		Tap("St02_Seed");
		Assert.Equal("仪式需要的供品。", Text);
		ClearTo("Stage03");
	}
}

public class Stage03Tests : SceneTest<Manager03>
{
	[Fact]
	public void PlaysThroughToStage04()
	{
		Load("Stage03");
		// With the answer set to 112234, the first sequence, 112233, fails on its last digit and
		// the second one matches.
		game.input_answer = "112234";
		Close();

		Press(game.InputNum, 1, 1, 2, 2, 3, 3);
		Assert.Equal("什么也没发生…", Text);
		Back();
		Press(game.InputNum, 1, 1, 2, 2, 3, 4);
		Assert.Equal("进行刺激，植物降下来了。", Text);
		Assert.True(game.st03_carnivorous[0].GetComponent<Collider>().enabled);
		Back();

		Tap("Sc03_Carnivorous_01");
		Assert.Equal("这种植物的果实可以用作供品，\n可是好像没有发育完全。", Text);
		Back();
		Tap("St03_Nut");
		Assert.Equal("得到了树果", Text);
		Close();
		Item(8);
		Tap("Sc03_Carnivorous_01");
		Assert.Equal("太好了。\n结出果实来了。", Text);
		Assert.True(game.st03_carnivorous[1].activeSelf);
		Back();

		Tap("Sc03_Carnivorous_02");
		Assert.Equal("仪式需要的供品。", Text);
		ClearTo("Stage04");
	}
}

public class Stage04Tests : SceneTest<Manager04>
{
	/// <summary>
	/// Presses each number with 0.4 seconds of engine time between presses, then runs 4 seconds
	/// more before the caller reads the text.
	/// </summary>
	void Mushrooms(params int[] nums)
	{
		foreach (int num in nums) {
			game.InputNum(num);
			Engine.Run(0.4f);
		}
		Engine.Run(4f);
	}

	[Fact]
	public void PlaysThroughToStage05()
	{
		Load("Stage04");
		// With the answer set to 10112, five zeros fail and 1, 0, 1, 1, 2 matches.
		game.input_answer = "10112";
		// Glow stones and the stone's collider are turned off, so the later checks see them
		// switched on.
		foreach (SpriteRenderer stone in game.st04_use_stone) {
			stone.enabled = false;
		}
		game.st04_stone.GetComponent<Collider>().enabled = false;
		game.st04_waterleefs[0].GetComponent<TweenPosition>().to = new Vector3(-1, 0);
		Assert.Equal("(虫与鸟兽毫不警惕地\n通过她身边。)", Text);
		Back();

		Mushrooms(0, 0, 0, 0, 0);
		Assert.Equal("什么也没有发生…好像弄错了", Text);
		Back();
		Mushrooms(1, 0, 1, 1, 2);
		Assert.Equal("…有什么掉进了水里！", Text);
		Back();

		// Leaf 3 alone leaves the stone's collider off. After leaf 0 and then leaf 3 again, with
		// time run after each, the stone can be tapped.
		game.LeefInput(3);
		Engine.Run(1.2f);
		Assert.False(game.st04_stone.GetComponent<Collider>().enabled);
		game.LeefInput(0);
		Engine.Run(1.5f);
		game.LeefInput(3);
		Engine.Run(1.2f);
		Assert.True(game.st04_stone.GetComponent<Collider>().enabled);
		Tap("St04_Stone");
		Read("得到了发光石", "[发光石]\n反射阳光发蓝色光的石头");
		Back();

		Tap("St04_WoodAmber");
		Assert.Equal("虫子太多，碰不到。\n得把它们引到别处去…", Text);
		Back();
		Item(9);
		Tap("S04_UseStoneArea");
		Assert.Equal("好美的光。\n昆虫们很快就会聚集在此吧。", Text);
		Assert.True(game.st04_use_stone[0].enabled);
		Back();

		Tap("St04_WoodAmber");
		Assert.Equal("漂亮的蓝色琥珀。", Text);
		ClearTo("Stage05");
	}
}
