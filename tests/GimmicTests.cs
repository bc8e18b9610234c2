using ActTransmission;
using UnityEngine;
using Xunit;

public class GimmicTests : EngineTest
{
	[Fact]
	public void ClearManagerSavesTheStageAndSendsItsNumber()
	{
		GameEngine.stage_num = 3;
		var clear = Scene<ClearManager>();
		clear.StageSave();
		Assert.Equal("Clear", PlayerPrefs.GetString("ClearStage3"));

		// No Step follows StartCoroutine before the asserts, so the post is expected before the
		// coroutine first yields.
		clear.StartCoroutine(clear.ServerSend());
		Assert.Equal("clearstage", DataTransmission.posted[0].key);
		Assert.Equal(3, DataTransmission.posted[0].value);
	}

	[Fact]
	public void KeyboardIgnoresTrailingSpacesAndJudges()
	{
		var keyboard = Scene<Quest_Keyboard>();
		keyboard.answer_text = new[] { "もり", "forest" };
		int right = 0, wrong = 0;
		Wire(keyboard, "clear", () => right++);
		Wire(keyboard, "ng", () => wrong++);

		// With nothing typed yet, the check is expected to fire neither event.
		keyboard.TextCheck();
		Assert.Equal(0, right + wrong);
		// The trailing half-width space, full-width space and newline are expected to be ignored,
		// so this matches "forest".
		keyboard.TextInput("forest 　\n");
		keyboard.TextCheck();
		Assert.Equal(1, right);
		keyboard.TextInput("fores");
		keyboard.TextCheck();
		Assert.Equal(1, wrong);
	}

	[Fact]
	public void TenkeyChecksAtTheAnswersLengthAndStartsOver()
	{
		var tenkey = Scene<Gimmic_Tenkey>();
		tenkey.answer_text = new[] { "314" };
		int right = 0, wrong = 0;
		Wire(tenkey, "clear", () => right++);
		Wire(tenkey, "ng", () => wrong++);

		// Two digits of a three-digit answer bring no judgement. The third digit makes 315 and
		// fires ng, and the next three digits are judged as a fresh entry.
		tenkey.TenkeyInput(3);
		tenkey.TenkeyInput(1);
		Assert.Equal(0, wrong);
		tenkey.TenkeyInput(5);
		Assert.Equal(1, wrong);
		foreach (int num in new[] { 3, 1, 4 }) {
			tenkey.TenkeyInput(num);
		}
		Assert.Equal(1, right);
	}

	[Fact]
	public void DragPuzzleIsRightWhenEveryAnswerPositionHoldsAPiece()
	{
		var drag = Scene<Gimmic_DragObject>();
		drag.pieces = new[] { Engine.Blank("A"), Engine.Blank("B") };
		drag.answer_positions = new[] { Engine.Blank("P1").transform, Engine.Blank("P2").transform };
		drag.answer_positions[0].position = new Vector3(5, 0);
		drag.answer_positions[1].position = new Vector3(0, 5);
		int right = 0, wrong = 0;
		Wire(drag, "clear", () => right++);
		Wire(drag, "ng", () => wrong++);

		Drag(drag.pieces[0], new Vector3(5, 0.2f));
		// Vector3 equality is within 1e-5, so this checks that the piece followed the pointer to
		// where it was let go.
		Assert.Equal(new Vector3(5, 0.2f), drag.pieces[0].transform.position);
		drag.InputCheck();
		// B still sits at the origin rather than on (0, 5), so this check is expected to fire ng.
		Assert.Equal(1, wrong);

		Drag(drag.pieces[1], new Vector3(0, 5));
		drag.InputCheck();
		Assert.Equal(1, right);
	}

	[Fact]
	public void TurningDragPuzzleAlsoNeedsTheRotations()
	{
		var drag = Scene<Gimmic_DragObject01>();
		drag.pieces = new[] { Engine.Blank("A"), Engine.Blank("B") };
		drag.answer_positions = new[] { Engine.Blank("P").transform };
		drag.answer_text = new[] { "01" };
		int right = 0, wrong = 0;
		Wire(drag, "clear", () => right++);
		Wire(drag, "ng", () => wrong++);

		drag.InputCheck();
		Assert.Equal(1, wrong);
		drag.pieces[1].GetComponent<ToggleRotation>().Change_Rotation();
		drag.InputCheck();
		Assert.Equal(1, right);
		drag.pieces[0].transform.position = new Vector3(9, 9);
		drag.pieces[1].transform.position = new Vector3(9, 9);
		drag.InputCheck();
		Assert.Equal(2, wrong);
	}

	[Fact]
	public void ScrubFadesTheSpriteAndItsDummies()
	{
		var scrub = Scene<Scrub>();
		var under = Engine.Blank("Under");
		under.tag = "Touch";
		// The press lands on the scrub object itself. Moving over the object tagged Touch is what
		// the fade is expected to follow.
		Engine.Press(scrub.gameObject, Vector3.zero);
		Engine.Step();
		Engine.Move(new Vector3(200, 0), under);
		Engine.Step();
		// The alpha is expected to fall by a factor of 0.9 for each frame over Touch: 1, 0.9,
		// 0.81. Once the tag is gone it stays at 0.81.
		Assert.Equal(0.9f, scrub.GetComponent<SpriteRenderer>().color.a, 3);
		Engine.Step();
		Assert.Equal(0.81f, scrub.GetComponent<SpriteRenderer>().color.a, 3);
		// dummys[11] is the last of the twelve entries that PlaceholderScene makes.
		Assert.Equal(0.81f, scrub.dummys[11].color.a, 3);

		under.tag = "Untagged";
		Engine.Step();
		Assert.Equal(0.81f, scrub.GetComponent<SpriteRenderer>().color.a, 3);
	}

	[Fact]
	public void ShakeFiresItsEventOnceAtTheCount()
	{
		var shake = Scene<Shake>();
		// Three swings of +2 then -2 pass a count of two, yet the event is expected only once.
		shake.sensitivity = 1;
		shake.shake_max = 2;
		int fired = 0;
		Wire(shake, "shake_event", () => fired++);
		for (int i = 0; i < 3; i++) {
			Input.acceleration = new Vector3(2, 0);
			Engine.Step();
			Input.acceleration = new Vector3(-2, 0);
			Engine.Step();
		}
		Assert.Equal(1, fired);
	}

	[Fact]
	public void ShakeScreenSwingsAroundItsStartPosition()
	{
		var screen = Scene<ShakeScreen>();
		screen.transform.localPosition = new Vector3(1, 1);
		screen.shake_position = new Vector3(0, 2);
		// This first Step runs Start before the shake begins.
		Engine.Step();
		screen.StartCoroutine(screen.ShakeStart(1f, 0.2f));
		// Run(0.1f) is five frames of 0.02 s.
		Engine.Run(0.1f);
		Assert.Equal(2f, screen.transform.localPosition.y, 1);
		Engine.Run(1.5f);
		var tween = screen.GetComponent<TweenPosition>();
		Assert.False(tween.enabled);
		Assert.Equal(UITweener.Style.Once, tween.style);
	}

	[Fact]
	public void SpriteDragScrollsTheTexture()
	{
		var drug = Scene<SpriteDrug>();
		Engine.Press(drug.gameObject, new Vector3(0, 500));
		Engine.Step();
		Engine.Move(new Vector3(0, 0), drug.gameObject);
		Engine.Step();
		// An offset that was never set reads (0, 0), so these values come from the two moves
		// alone.
		Assert.Equal(0.35f, drug.GetComponent<Renderer>().sharedMaterial.GetTextureOffset("_MainTex").y, 3);
		Engine.Move(new Vector3(0, -1000), drug.gameObject);
		Engine.Step();
		Assert.Equal(0.05f, drug.GetComponent<Renderer>().sharedMaterial.GetTextureOffset("_MainTex").y, 3);
	}

	[Fact]
	public void RotationsStepAndWrap()
	{
		var toggle = Scene<ToggleRotation>();
		// PlaceholderScene leaves change_rotation as twelve zero vectors, so index 1 is the only
		// turn set here.
		var angles = Field<Vector3[]>(toggle, "change_rotation");
		angles[1] = new Vector3(0, 0, 90);
		toggle.Change_Rotation();
		Assert.Equal(new Vector3(0, 0, 90), toggle.target_object.transform.localEulerAngles);
		toggle.roll_state = 11;
		// From roll_state 11, the next step wraps back to 0 at the end of the twelve entries.
		toggle.Change_Rotation();
		Assert.Equal(0, toggle.roll_state);

		var anime = Scene<ToggleRotation_Anime>();
		Field<Vector3[]>(anime, "change_rotation")[1] = new Vector3(0, 0, 90);
		anime.Change_Rotation();
		// The collider is expected to be off while the animated turn runs. It should be back on
		// after Run(1.05f), which is 53 frames.
		Assert.False(anime.target_object.GetComponent<Collider>().enabled);
		Engine.Run(1.05f);
		Assert.Equal(new Vector3(0, 0, 90), anime.target_object.transform.localEulerAngles);
		Assert.True(anime.target_object.GetComponent<Collider>().enabled);
		anime.roll_state = 11;
		anime.Change_Rotation();
		Engine.Run(1.05f);
		Assert.Equal(0, anime.roll_state);
		Assert.Equal(Vector3.zero, anime.target_object.transform.localEulerAngles);
	}

	[Fact]
	public void TouchEffectRestartsWhereThePressIs()
	{
		var touch = Scene<TouchEffect>();
		// Start runs on this Step. The press is seen on the next Step, since Press sets down_frame
		// to frame + 1.
		Engine.Step();
		Engine.Press(Engine.Blank("Anything"), new Vector3(3, 4));
		Engine.Step();
		Assert.Equal(new Vector3(3, 4), touch.effect.transform.position);
		Assert.True(touch.effect.GetComponent<ParticleSystem>().isPlaying);
	}
}
