using UnityEngine;
using System.Collections;

// 02
public class Manager02 : GameManager {
	/// <summary>
	/// Starts true in Start and is cleared by the first back-button press, so the woman's entrance
	/// plays exactly once per stage load.
	/// </summary>
	private bool woman_flg;			// 민물님 최초 1회 등장

	public TweenAlpha st02_woman;	// 민물님 등장 애니메이션
	public GameObject sc02_woman;	// sc02 상점 민물님
	public GameObject st02_mushroom;// 버섯
	public GameObject st02_stone;	// 성물 잔해
	public GameObject[] st02_wolf;  // st02 화이트 울프
	public TweenAlpha[] st02_up_wolf;// 화이트 울프 업 스크린

	public GameObject st02_circle;		// 원형석
	public GameObject st02_up_seedling; // 씨앗 업스크린
	public GameObject st02_input;       // 조작 가능한 풀

	public TweenAlpha st02_seedling;    // 씨앗 자라나기
	public TweenAlpha sc02_seedling;    // sc02 씨앗 자라나기
    public GameObject sc02_monument;   // 씨앗 자라나서 생겨난 윈덤

    public GameObject sc01_vine;	// sc01 덩굴 - 화이트 울프를 쫓고 난 뒤 사용 가능
    
	/// <summary>
	/// Waits for the base setup coroutine so btn and the text UI exist before the limiter and intro
	/// text are set.
	/// </summary>
	protected override IEnumerator Start() {
		yield return StartCoroutine(base.Start());

		woman_flg = true;

		// 페이드인 연출이 끝난 후 탑 리미터 사용 가능
		btn.top_limiter = true;

		// 업스크린을 TextShow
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
				case "St02_Mushroom": 
					GetMushroom();
					break;
				case "St02_Up_Wolf_01":
					UseMushroom();
					break;
				case "St02_Up_Wolf_02":
					TextShow("Stage", 10);
					break;
				case "St02_Stone":
					GetStone();
					break;
				case "St02_Seedling":
					// The circle stone can only be summoned once; after it is active, tapping the
					// seedling does nothing.
					if (st02_circle.activeSelf == false) {
						CircleEvent();	
					}
					break;
				case "St02_Up_Seedling":
					UseStone();
					break;
				case "St02_Grass":
					CheckInput();
					break;
				case "St02_Seed":
					GetSeed();
					break;
				case "Sc01_Vine":
                    // Tapping the vine only closes the text; its collider is enabled in SleepWolf,
                    // so it cannot be reached before the wolf is healed.
                    TextClose();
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

		// "circle_show" is a text gimmick tag: the circle appears only after the player taps
		// through the text opened by CircleEvent.
		switch (ui.text.text_gimmic) {
			case "circle_show": 
				StartCoroutine(CircleShow());
				break;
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

		// 민물님 최초 등장 처리
		if (woman_flg == true) {
			woman_flg = false;
			StartCoroutine(WomanShow());
		}
	}

	// 민물님 출현 처리
	private IEnumerator WomanShow() {
		// UI and screen input stay off for the 4 second animation so no tap can start another
		// event midway.
		ui.tool.top.obj.SetActive(false);
		ui.tool.bottom.obj.SetActive(false);
		ScreenActive(false);

		// 민물님 출현 소리
		AudioController.Play("btn_start");

		st02_woman.PlayForward();	// 등장 애니메이션

		yield return new WaitForSeconds(4f);

		ui.tool.top.obj.SetActive(true);
		ui.tool.bottom.obj.SetActive(true);
		ScreenActive(true);

		sc02_woman.SetActive(true);
		// The tween object is swapped for the static shop figure once the entrance finishes.
		st02_woman.gameObject.SetActive(false);

		UpscreenShow("TextShow", "upscreen");
		TextShow("Intro", 4);
	}

	// 문지기의 힘 발동 준비
	public void CircleEvent() {
		TextShow("Stage", 4);
	}

	// 문지기의 힘 원형석 생성
	private IEnumerator CircleShow() {
		ui.tool.top.obj.SetActive(false);
		ui.tool.bottom.obj.SetActive(false);
		ScreenActive(false);
		st02_circle.SetActive(true);

		yield return new WaitForSeconds(2f);

		ui.tool.top.obj.SetActive(true);
		ui.tool.bottom.obj.SetActive(true);
		ScreenActive(true);

		// The seedling upscreen accepts taps only once the circle stone exists, which gates
		// UseStone.
		st02_up_seedling.GetComponent<Collider>().enabled = true;

		TextShow("Stage", 7);
	}

	// 버섯 습득
	public void GetMushroom() {
		ItemGet(6, "on");

		UpscreenShow("item_mushroom_01", "upscreen");
		TextShow("Item", 0);

		st02_mushroom.SetActive(false);
	}

	// 버섯 사용
	public void UseMushroom() {
		AudioController.Play("st02_wolf");

		// 장착 or 사용중
		if (item.item_state == "Item6_use" || item.item_state == "Item6_up") {
			ItemUse(6);
			StartCoroutine(SleepWolf());
		}
		else TextShow("Stage", -1);
	}

	// 화이트 울프 치료
	private IEnumerator SleepWolf() {
		ui.tool.top.obj.SetActive(false);
		ui.tool.bottom.obj.SetActive(false);
		ScreenActive(false);

		st02_up_wolf[0].PlayForward();	// 버섯 업
		st02_up_wolf[1].PlayForward();	// 버섯 업 - 불빛

		yield return new WaitForSeconds(2f);

		ui.tool.top.obj.SetActive(true);
		ui.tool.bottom.obj.SetActive(true);
		ScreenActive(true);

		// The wolf is swapped to its second state, and the stone and vine colliders open only
		// after it is healed.
		st02_up_wolf[0].gameObject.SetActive(false);

		st02_wolf[0].SetActive(false);
		st02_wolf[1].SetActive(true);

        st02_up_wolf[1].GetComponent<Collider>().enabled = true;
		st02_stone.GetComponent<Collider>().enabled = true;

        sc01_vine.GetComponent<Collider>().enabled = true;

		TextShow("Stage", 2);
	}

	// 성물 조각 습득
	public void GetStone() {
		ItemGet(7, "on");

		UpscreenShow("item_stone_01", "upscreen");
		TextShow("Item", 2);

		st02_stone.SetActive(false);
	}

	// 성물 조각 사용
	public void UseStone() {
		// 장착 or 사용중
		if (item.item_state == "Item7_use" || item.item_state == "Item7_up") {
			ItemUse(7);

			// Disabled so the stone cannot be used twice; the grass input takes over from here.
			st02_up_seedling.GetComponent<Collider>().enabled = false;
			st02_input.SetActive(true);

			TextShow("Stage", 22);
		}
		else TextShow("Stage", 20);
	}

	// 사용 가능한 성물에 대응하는 상호 작용
	public void CheckInput() {
		// Only item 2 starts the grass check; without it a tap on the grass does nothing.
		if (item.item_state == "Item2_use" || item.item_state == "Item2_up") {
			AudioController.Play("st02_bell");
			st02_input.GetComponent<Gimmic_DragObject>().InputCheck();
		}
		else {
			
		}
	}

    /// <summary>
    /// Called back when the grass input is judged correct; InputNg handles the wrong answer.
    /// </summary>
    public void InputOk() {
        StartCoroutine(GrowSeedling());
    }

    public void InputNg() {
        TextShow("Stage", 12);
    }

	// 씨앗이 자라남과 파티클
	private IEnumerator GrowSeedling() {
		ui.tool.top.obj.SetActive(false);
		ui.tool.bottom.obj.SetActive(false);
		// The upscreen is closed before growth so the scene animation is not hidden behind it.
		UpscreenClose();
		ScreenActive(false);

		st02_seedling.PlayForward();	// 씨앗이 자라남
		sc02_seedling.PlayForward();	// sc02 씨앗이 자라남

		yield return new WaitForSeconds(2f);

		ui.tool.top.obj.SetActive(true);
		ui.tool.bottom.obj.SetActive(true);
		ScreenActive(true);

		st02_seedling.gameObject.SetActive(false);	// 씨앗 숨김
		sc02_monument.SetActive(true);				// sc02 생겨난 윈덤 씨앗

		UpscreenShow("TextUp", "upscreen");
		TextShow("Stage", 14);
	}

	// 씨앗 획득. 스테이지 클리어
	public void GetSeed() {
		// Limiter goes back on and clear_flg is set, so the next back press runs StageClear.
		btn.top_limiter = true;

		AudioController.Stop("upscreen");
		AudioController.Play("item_get");

		clear_flg = true;
		TextShow("Clear", 0);
	}
}
