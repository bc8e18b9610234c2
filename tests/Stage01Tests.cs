/*
 * Plays Stage01 from its opening text to the clear, checking each line shown. The bridge refuses
 * at first, items picked up are selected before the taps that use them, and the flower's clear
 * leads to Stage02 with stage_num at 2.
 */
using UnityEngine;
using Xunit;

public class Stage01Tests : SceneTest<Manager01>
{
	[Fact]
	public void PlaysThroughToStage02()
	{
		Load("Stage01");
		Read("…来到了山的深处。", "和传闻一样，山的大部分已经失去生气\n开始枯朽了…", "这一带的自然还很优美，\n空气也很清澈。");
		Back();

		Tap("St01_Bridge");
		Read("需要能当作桥的东西\n才能去到对面…");
		Back();
		Tap("St01_Stick");
		Read("得到了结实的木棒", "[结实的木棒]\n粗而结实的木棒。");
		Back();
		Item(5);
		Tap("St01_Bridge");
		Read("这下就可以去对面了。");
		Back();

		Tap("St01_Bowl");
		Read("得到了容器", "[器]\n陶制的容器");
		Back();
		Item(3);
		Tap("St01_Up_Water");
		Read("得到了生命之水", "[生命之水]\n宿有溶解的森林中生命的水");
		Back();
		Item(4);
		Tap("St01_Up_Damage");
		Read("树木恢复了生命力。", "太阳的光芒铺洒下来。");
		Back();

		Tap("St01_Flower");
		Read("仪式要用的水中花\n因为被阳光照射而盛开了。", "仪式需要的供品。");
		ClearTo("Stage02");
		Assert.Equal(2, GameEngine.stage_num);
	}
}
