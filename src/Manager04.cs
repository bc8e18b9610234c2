/*
 * Runs a puzzle stage with a mushroom code, a leaf puzzle, a stone to place and an amber to
 * collect. Start launches two coroutines before the base fade-in: an endless water-drop loop and
 * one round of insect fades. Gimmic dispatches raycast hits by object name. Mushroom presses add
 * digits to input_num, and five correct digits play the stone-drop sequence. The leaf puzzle
 * briefly makes the stone collectable. Once the stone is placed, the enabled flag of
 * st04_use_stone[0] gates the insect swap in LocationEvent and the amber pickup, which sets
 * clear_flg for BackBtnAction.
 */
using UnityEngine;
using System.Collections;

public class Manager04 : GameManager {

	public TweenScale[] st04_mushroom;		// 버섯 누르면 마그로 들어감
	/// <summary>
	/// Only indices 0 to 2 are used: 0 is switched on and then off by DropStone, and 1 and 2 are
	/// switched on together after it.
	/// </summary>
	public GameObject[] st04_stone_drop;	// 마그로빔(4) 최종 드랍된 성물(2), 바닥(1)
	public GameObject[] st04_waterleefs;	// 퍼즐을 맞추면 사라짐 -> 마그로빔 4
	public GameObject st04_stone;    		// 호수 중앙에서 꺼낸 성물

	public SpriteRenderer[] st04_use_stone;	// st04 성물
	public GameObject st04_use_stone_area;	// st04 성물 설치 영역 콜라이더
	public GameObject[] st04_insect_dummy;	// 벌레의 숫자가 바뀌는 것을 보여주는 가림막 -> 6개 이상 담을 수 있게 만들어줌
	/// <summary>
	/// Must hold at least 12 entries, because St04_InsectAnimation plays index i and i+6 for i from
	/// 0 to 5; the same applies to st04_insect_after.
	/// </summary>
	public TweenAlpha[] st04_insect_before;	// 성물 놓기전(6개)
	public TweenAlpha[] st04_insect_after;	// 성물 놓은 이후(12개)

	public GameObject[] st04_water_ring;		// 호수 물결, 복수
	public GameObject[] st04_water_ring_dummy;	// 가림막 빨강-오렌지-빨강 사이즈 크기 때문에 사이가 투명하게 보이는 것 개선.
	public TweenPosition[] st04_drop;	// 물방울 2개
	public TweenAlpha[] st04_splash;	// 물방울 떨어질때 물방울 튀는 알파

	/// <summary>
	/// Each character selects one drip: "1", "2" or "3" plays ring 0, 1 or 2 and then waits 1.5, 2
	/// or 3 s, and any other character plays only the drop and splash. For "13", one pass is
	/// 0.3+1.5+0.3+3 s plus the 2 s pause. An empty string only repeats the 2 s pause.
	/// </summary>
	public string st04_setting;		// 폭포 세팅
	/// <summary>
	/// Starts as null; appending a digit to null still gives "3", and null never equals
	/// input_answer, so BackBtnAction resets it to empty.
	/// </summary>
	private string input_num;		// 입력된 숫자 스트링
	public string input_answer; 	// 답

	public GameObject st04_amber;	// 나무앰버

	private bool water_up;

	/// <summary>
	/// Both coroutines are started before yielding on base.Start, so the water and insects already
	/// move during the fade-in.
	/// </summary>
	protected override IEnumerator Start() {
		// 페이드 인 연출 중 벌레의 애니메이션 시작.
		StartCoroutine(St04_WaterRing());
		StartCoroutine(St04_InsectAnimation());

		yield return StartCoroutine(base.Start());

		// 시작 시 리미터 작동시킴
		btn.top_limiter = true;

		// 업스크린을 TextShow로 하고
		UpscreenShow("TextShow", "upscreen");
		// 인트로 텍스트 보여줌
		TextShow("Intro", -1);
	}

	protected override void StageUpdate() {

	}

	// 3d, 2d 레이캐스트
	protected override void Gimmic(Transform obj3d = null, Transform obj2d = null) {
		base.Gimmic(obj3d, obj2d);

		string obj3d_ray = string.Empty;
		string obj2d_ray = string.Empty;

		// 3d 오브젝트
		if (obj3d != null) {
			obj3d_ray = obj3d.name;

			switch (obj3d_ray) {
				case "St04_Stone":
					GetStone();
					break;
				case "St04_Mushroom":
					TextClose();
					break;
				case "S04_UseStoneArea":
					UseStone();
					break;
				case "St04_Insect_07":
					TextShow("Stage", 8);
					break;
				case "St04_WoodAmber":
					GetAmber();
					break;
				case "Sc02_Water":
					// Turns the drip sound up; BackBtnAction mutes it again unless "Sc02_Water" is
					// still listed in up_screen.up_data.
					AudioController.GetAudioItem("st04_droptear").Volume = 100f;
					break;
				default: break;
			}
		}

		// 2d 오브젝트
		if (obj2d != null) {
			obj2d_ray = obj2d.name;

		}
	}

	// 로케이션 진입에 따른 액션 넘버
	public override void LocationEvent(int screen_num) {
		switch (screen_num) {
			default: break;
		}

		//성물을 사용하면 벌레의 숫자가 많아진 배치로 세팅
		if (st04_use_stone[0].enabled == true 
			&& st04_insect_after[0].gameObject.activeSelf == false) {
			for (int i = 0; i < 6; i++) {
				st04_insect_after[i].gameObject.SetActive(true);
			}
			st04_insect_dummy[1].SetActive(true);
		}
	}

	// 텍스트 스크린 터치
	public override void TapBtnAction() {
		base.TapBtnAction();

		switch (ui.text.text_gimmic) {
			default: break;
		}
	}

	// 백 버튼 클릭 시
	public override void BackBtnAction() {
		base.BackBtnAction();

		// 인트로 시 백버튼 활성화
		if (intro_flg == false) {
			intro_flg = true;
			btn.top_limiter = false;
		}
		// 스테이지 클리어를 한 상태라면, 스테이지 클리어 텍스트 레이어 출력
		else if (clear_flg == true) {
			StartCoroutine(StageClear());
		}

		// 최종 답이 틀렸다면 숫자를 리셋해줌
		if (input_num != input_answer) {
			input_num = string.Empty;
		}

		// 사운드 체크
		AudioController.GetAudioItem("st04_droptear").Volume = 0f;
		// Volume is zeroed first and restored only while the water upscreen stays in the list, so
		// the drip is audible only with that screen open.
		for (int i = 0; i < up_screen.up_data.Count; i++) { 
			if (up_screen.up_data[i] == "Sc02_Water") {
				AudioController.GetAudioItem("st04_droptear").Volume = 100f;
			}
		}
	}

	// 숫자 입력
	public void InputNum(int num) {
		StartCoroutine(MushPush(num));
	}

	// 번호에 따른 버섯 누름
	private IEnumerator MushPush(int num) {		
		AudioController.Play("st04_mushroom");

		st04_mushroom[num].PlayForward();
		// With its collider off for the 0.34 s press, the same mushroom cannot be hit again
		// mid-tween; it is reset and re-enabled before the digit is recorded.
		st04_mushroom[num].GetComponent<Collider>().enabled = false;
		TextClose();

        yield return new WaitForSeconds(0.34f);

		st04_mushroom[num].ResetToBeginning();
		st04_mushroom[num].GetComponent<Collider>().enabled = true;

		MushInput(num);
	}

	// 번호 입력
	private void MushInput(int num) {
		// The digit is appended as text: presses 2, 0, 4, 1, 3 build "20413".
		input_num = input_num + num;

		// 총 자리수가 5개가 되면 답 검사.
		if (input_num.Length == 5) {
			MushCheck();
		}
	}

	// 옳게 입력했는지 체크함
	private void MushCheck() {
		// 맞다면?
		if (input_num == input_answer) {
			// 버섯을 비활성화함
			for (int i = 0; i < st04_mushroom.Length; i++) {
				st04_mushroom[i].GetComponent<Collider>().enabled = false;
			}
			StartCoroutine(DropStone());
		}
		// 틀렸다면?
		else {
			// 다시 입력시키는 함
			ui.tool.top.obj.SetActive(true);
			ui.tool.bottom.obj.SetActive(true);
			ScreenActive(true);

			input_num = string.Empty;
			TextShow("Stage", 0);
		}
	}

	// 성물 드랍 - 마그로빔(3) -> 벽마그로빔에 맞아서 퍼즐해소(1)
	private IEnumerator DropStone() {
		UpscreenClose();

		ui.tool.top.obj.SetActive(false);
		ui.tool.bottom.obj.SetActive(false);
		ScreenActive(false);

		yield return new WaitForSeconds(1f);

		st04_stone_drop[0].SetActive(true);		// 마그로 빔 켜짐
		yield return new WaitForSeconds(1f);

		AudioController.Play("st04_dropstone");

		st04_stone_drop[0].SetActive(false);	// 마그로 빔 꺼짐.
		st04_stone_drop[1].SetActive(true);		// 성물 마그로 빔에 맞은뒤 땅에 뜸...
		st04_stone_drop[2].SetActive(true);		// 퍼즐 마그로 빔에 맞은 뒤 해소됨...

		yield return new WaitForSeconds(1.5f);

		ui.tool.top.obj.SetActive(true);
		ui.tool.bottom.obj.SetActive(true);
		ScreenActive(true);

		// The stone becomes visible, but LeefMove enables its collider only during the leaf 3
		// sequence.
		st04_stone.SetActive(true);

		UpscreenShow("TextShow", "upscreen");
		TextShow("Stage", 2);
	}

	// 성물조각 습득
	public void GetStone() {
		ItemGet(9, "on");

		UpscreenShow("item_stone_02", "upscreen");
		TextShow("Item", 0);

		st04_stone.SetActive(false);
	}

	// 사용 가능한 성물에 대응하는 상호 작용
	public void UseStone() {
		// 장착 or 사용중
		if (item.item_state == "Item9_use" || item.item_state == "Item9_up") {
			ItemUse(9);
			TextShow("Stage", 6);

			st04_use_stone_area.SetActive(false);
			for (int i = 0; i < st04_use_stone.Length; i++) {
				st04_use_stone[i].enabled = true;			
			}

			for (int i = 0; i < 6; i++) {
				st04_insect_before[i].gameObject.SetActive(false);
			}

			st04_insect_dummy[0].SetActive(false);
		}
		else TextShow("Stage", 4);
	}

	// 리프 누름
	public void LeefInput(int num) {
		StartCoroutine(LeefMove(num));
	}

	// 리프 누르면 해당번호로 가는 코루틴
	private IEnumerator LeefMove(int num) {
		Vector3 now_pos = st04_waterleefs[0].transform.localPosition;

		AudioController.Play("st04_leef");

		if (num == 3 && now_pos == st04_waterleefs[0].GetComponent<TweenPosition>().from) {
			TweenPosition tween_pos = st04_waterleefs[num].GetComponent<TweenPosition>();

			// The target is overwritten on every press, so leaf 3's destination depends on which
			// branch runs.
			tween_pos.to = new Vector3(1.6f, -1.13f, -0.02f);
			tween_pos.duration = 0.5f;

			st04_waterleefs[num].GetComponent<Collider>().enabled = false;

			st04_waterleefs[num].GetComponent<TweenPosition>().PlayForward();
			yield return new WaitForSeconds(0.2f);
			st04_waterleefs[num].GetComponent<TweenPosition>().PlayReverse();
			yield return new WaitForSeconds(0.2f);

			st04_waterleefs[num].GetComponent<Collider>().enabled = true;
		}
		else if (num == 3 && now_pos != st04_waterleefs[0].GetComponent<TweenPosition>().from) {
			TweenPosition tween_pos = st04_waterleefs[num].GetComponent<TweenPosition>();

			tween_pos.to = new Vector3(0.4f, -0.37f, -0.02f);
			tween_pos.duration = 1.5f;

			st04_waterleefs[num].GetComponent<TweenPosition>().PlayForward();
			st04_waterleefs[num].GetComponent<TweenRotation>().PlayForward();

			st04_waterleefs[num].GetComponent<Collider>().enabled = false;
			yield return new WaitForSeconds(1f);

			st04_stone.GetComponent<Collider>().enabled = true;
			yield return new WaitForSeconds(2.5f);

			st04_waterleefs[num].GetComponent<TweenPosition>().PlayReverse();
			st04_waterleefs[num].GetComponent<TweenRotation>().PlayReverse();
			yield return new WaitForSeconds(1.5f);

			st04_waterleefs[0].GetComponent<TweenPosition>().PlayReverse();
			st04_waterleefs[0].GetComponent<TweenRotation>().PlayReverse();
			yield return new WaitForSeconds(1.5f);

			st04_stone.GetComponent<Collider>().enabled = false;
			st04_waterleefs[0].GetComponent<Collider>().enabled = true;
			st04_waterleefs[num].GetComponent<Collider>().enabled = true;
		}
		else {
			st04_waterleefs[num].GetComponent<TweenPosition>().PlayForward();
			st04_waterleefs[num].GetComponent<TweenRotation>().PlayForward();
			st04_waterleefs[num].GetComponent<Collider>().enabled = false;

			yield return new WaitForSeconds(3.5f);

			Vector3 now_pos4 = st04_waterleefs[3].transform.localPosition;

			// If leaf 0 is pressed and leaf 3 is away from its start after the 3.5 s wait, leaf 0
			// stays moved with its collider off. Leaf 3's branch later reverses it and re-enables
			// it.
			if (num == 0 && now_pos4 != st04_waterleefs[3].GetComponent<TweenPosition>().from) {
				yield break;
			}
			st04_waterleefs[num].GetComponent<TweenPosition>().PlayReverse();
			st04_waterleefs[num].GetComponent<TweenRotation>().PlayReverse();
			yield return new WaitForSeconds(1.5f);

			st04_waterleefs[num].GetComponent<Collider>().enabled = true;
		}

		
	}

	// st04 벌레 애니메이션
	private IEnumerator St04_InsectAnimation() {
		// Runs once: each step starts four fades (i and i+6 in both arrays) and then waits a
		// random 0.5 to 1.5 s, staggering the six insect pairs.
		for (int i = 0; i < 6; i++) {
			float time = Random.Range(0.5f, 1.5f);

			st04_insect_before[i].PlayForward();
			st04_insect_before[i+6].PlayForward();
			st04_insect_after[i].PlayForward();
			st04_insect_after[i+6].PlayForward();

			yield return new WaitForSeconds(time);
		}
	}

	// 폭포의 물결 및 빗방울 비율 애니메이션
	private IEnumerator St04_WaterRing() {
		// The loop never ends, so the drips repeat for as long as the coroutine runs.
		while (true) {
			for (int i = 0; i < st04_setting.Length; i++) {
				string num = st04_setting.Substring(i, 1);

				st04_drop[0].gameObject.SetActive(true);
				st04_drop[1].gameObject.SetActive(true);
				st04_drop[0].PlayForward();
				st04_drop[1].PlayForward();
				yield return new WaitForSeconds(0.3f);

				st04_drop[0].gameObject.SetActive(false);
				st04_drop[1].gameObject.SetActive(false);
				st04_drop[0].ResetToBeginning();
				st04_drop[1].ResetToBeginning();

				st04_splash[0].PlayForward();
				st04_splash[1].PlayForward();
				AudioController.Play("st04_droptear");

				if (num == "1") {
					st04_water_ring[0].GetComponent<TweenScale>().ResetToBeginning();
					st04_water_ring[0].GetComponent<TweenAlpha>().ResetToBeginning();
					st04_water_ring[0].GetComponent<TweenScale>().PlayForward();
					st04_water_ring[0].GetComponent<TweenAlpha>().PlayForward();

					st04_water_ring_dummy[0].GetComponent<TweenScale>().ResetToBeginning();
					st04_water_ring_dummy[0].GetComponent<TweenAlpha>().ResetToBeginning();
					st04_water_ring_dummy[0].GetComponent<TweenScale>().PlayForward();
					st04_water_ring_dummy[0].GetComponent<TweenAlpha>().PlayForward();

					yield return new WaitForSeconds(1.5f);
				}
				else if (num == "2") {
					st04_water_ring[1].GetComponent<TweenScale>().ResetToBeginning();
					st04_water_ring[1].GetComponent<TweenAlpha>().ResetToBeginning();
					st04_water_ring[1].GetComponent<TweenScale>().PlayForward();
					st04_water_ring[1].GetComponent<TweenAlpha>().PlayForward();

					st04_water_ring_dummy[1].GetComponent<TweenScale>().ResetToBeginning();
					st04_water_ring_dummy[1].GetComponent<TweenAlpha>().ResetToBeginning();
					st04_water_ring_dummy[1].GetComponent<TweenScale>().PlayForward();
					st04_water_ring_dummy[1].GetComponent<TweenAlpha>().PlayForward();

					yield return new WaitForSeconds(2f);
				}
				else if (num == "3") {
					st04_water_ring[2].GetComponent<TweenScale>().ResetToBeginning();
					st04_water_ring[2].GetComponent<TweenAlpha>().ResetToBeginning();
					st04_water_ring[2].GetComponent<TweenScale>().PlayForward();
					st04_water_ring[2].GetComponent<TweenAlpha>().PlayForward();

					st04_water_ring_dummy[2].GetComponent<TweenScale>().ResetToBeginning();
					st04_water_ring_dummy[2].GetComponent<TweenAlpha>().ResetToBeginning();
					st04_water_ring_dummy[2].GetComponent<TweenScale>().PlayForward();
					st04_water_ring_dummy[2].GetComponent<TweenAlpha>().PlayForward();

					yield return new WaitForSeconds(3f);
				}

				st04_splash[0].ResetToBeginning();
				st04_splash[1].ResetToBeginning();
			}

			yield return new WaitForSeconds(2f);
		}
	}

	// 나무 앰버 획득 및 스테이지 클리어
	public void GetAmber() {
		// The amber counts only after the stone has been placed; otherwise hint text 12 is shown
		// and the amber remains.
		if (st04_use_stone[0].enabled == true) {
			// 리미터 방지
			btn.top_limiter = true;

			clear_flg = true;
			
			UpscreenShow("St04_Amber", "upscreen");
			TextShow("Clear", 0);

			AudioController.Stop("upscreen");
			AudioController.Play("item_get");

			st04_amber.SetActive(false);
		}
		else TextShow("Stage",12);
	}
}
