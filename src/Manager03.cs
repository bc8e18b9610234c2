using UnityEngine;
using System.Collections;

// 03
public class Manager03 : GameManager {

	public GameObject st03_nut; 				// 단단한 열매
	public TweenPosition[] st03_vine;			// 함정 작동시키는 덩굴들
	public TweenPosition st03_move_carnivorous;	// 식충식물이 움직이며 접근
	public GameObject[] st03_carnivorous;		// 식충식물 steel 상태와 opened 상태
	private string input_num;					// 입력된 숫자 스트링
	public string input_answer; 				// 답

	protected override IEnumerator Start() {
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
				case "St03_Nut":
					GetNut();
					break;
				case "Sc03_Carnivorous_01":
					UseNut();
					break;
				case "Sc03_Carnivorous_02":
					GetWinterCherry();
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
	}

	// 단단한 열매 획득
	public void GetNut() {
		ItemGet(8, "on");

		UpscreenShow("item_nut_01", "upscreen");
		TextShow("Item", 0);

		st03_nut.SetActive(false);
	}

	// 숫자 입력
	public void InputNum(int num) {
		// num indexes st03_vine, so it must lie within that array's length.
		TextClose();
		StartCoroutine(VineMove(num));
	}

	// 번호에 따른 덩굴 내림
	private IEnumerator VineMove(int num) {
		AudioController.Play("st03_vine");

		ui.tool.top.obj.SetActive(false);
		ui.tool.bottom.obj.SetActive(false);
		ScreenActive(false);

		st03_vine[num].PlayForward();
		// The collider stays off during the 1.2 second drop so the same vine cannot be entered
		// twice mid-animation.
		st03_vine[num].GetComponent<Collider>().enabled = false;
		yield return new WaitForSeconds(1.2f);
		st03_vine[num].ResetToBeginning();
		st03_vine[num].GetComponent<Collider>().enabled = true;

		VineInput(num);
	}

	// 번호 입력
	private void VineInput(int num) {
		// Appending an int makes a decimal string, e.g. "" then 2 then 5 gives "25"; a num of 10
		// or more adds two digits.
		input_num = input_num + num;

		// 총 자리수가 6개가 되면 답 검사.
		if (input_num.Length == 6) {
			VineCheck();
		}
		else {
			ui.tool.top.obj.SetActive(true);
			ui.tool.bottom.obj.SetActive(true);
			ScreenActive(true);
		}
	}

	// 옳게 입력했는지 체크함
	private void VineCheck() {
		// 맞다면?
		if (input_num == input_answer) {
			StartCoroutine(CarnivorousMove());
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

	// 답을 맞춘 이후의 로직
	private IEnumerator CarnivorousMove() {
		ui.tool.top.obj.SetActive(false);
		ui.tool.bottom.obj.SetActive(false);
		ScreenActive(false);
		TextClose();

		// 버튼을 비활성화
		for (int i = 0; i < st03_vine.Length; i++) {
			st03_vine[i].GetComponent<Collider>().enabled = false;
		}

		st03_move_carnivorous.PlayForward();
		yield return new WaitForSeconds(2f);

		// The plant is tappable only after its approach tween ends, which gates UseNut.
		st03_carnivorous[0].GetComponent<Collider>().enabled = true;

		ui.tool.top.obj.SetActive(true);
		ui.tool.bottom.obj.SetActive(true);
		ScreenActive(true);	

		TextShow("Stage", 2);
	}

	// 단단한 열매 사용과정
	public void UseNut() {
		// 장착 or 사용중
		if (item.item_state == "Item8_use" || item.item_state == "Item8_up") {
			ItemUse(8);
			TextShow("Stage", 6);

			// The closed plant is replaced by its opened state, whose collider leads to the
			// reward.
			st03_carnivorous[0].SetActive(false);
			st03_carnivorous[1].SetActive(true);
		}
		else TextShow("Stage", 4);
	}

	// 겨울가시 열매 획득
	public void GetWinterCherry() {
		// 리미터 방지
		btn.top_limiter = true;

		clear_flg = true;

		UpscreenShow("St03_WinterCherry", "upscreen");

		AudioController.Stop("upscreen");
		AudioController.Play("item_get");

		TextShow("Clear", 0);
	}
}
