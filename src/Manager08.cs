/*
 * Runs stage 8 as a GameManager subclass: Gimmic sends tapped 3D objects by name to handlers, and
 * counters in fields carry progress between calls. The first back press plays a white-flash intro
 * (intro_cnt). Reading the book to its last page sets book_open_flg, which carving the triangle
 * needs. The carved triangle opens a drag-object input whose result reaches InputOk or InputNg and
 * breaks the rock. The knife and repeated taps step break_stone to free the light stone. That
 * stone at the alter saves the clear and sets clear_flg, so the next back press moves to the
 * Ending scene.
 */
using UnityEngine;
using System.Collections;


public class Manager08 : GameManager {
	
	//　ゲーム進行フラグ
	private int intro_cnt;
	 /// <summary>
	 /// 0 before the book's last page has been reached, 1 once reached (top locked), 2 after the
	 /// following back press; CarveTriangle requires 2.
	 /// </summary>
	 private int book_open_flg;
	public GameObject st08_whitefade;
	public GameObject st08_knife;
	public GameObject[] st08_triangle;
	public GameObject st08_up_book;
	public GameObject st08_cloth;
	public GameObject st08_up_dirt;
	public GameObject st08_stone_use;
	public GameObject st08_input;
	public TweenAlpha st08_sign;
	public TweenAlpha[] st08_waterlight;
	public TweenPosition st08_shake;
	 public GameObject[] st08_rock;
	public GameObject[] st08_lightstone;
	public GameObject st08_knife_use;
	 /// <summary>
	 /// Stage of BreakStone, 0 to 4; each call runs the stage for the current value and advances
	 /// it.
	 /// </summary>
	 private int break_stone;
	 /// <summary>
	 /// Set when the light stone is taken so that the next back press restores the top toolbar.
	 /// </summary>
	 private bool lightstone_get;
	public GameObject[] st08_alter_stone;
	public GameObject st08_alter_item;
	
 
	/// <summary>
	/// The base start-up coroutine finishes before the top button is locked and the intro text is
	/// shown.
	/// </summary>
	protected override IEnumerator Start () {
		
		yield return StartCoroutine(base.Start());
		
		btn.top_limiter = true;
		
		UpscreenShow ("TextShow", "upscreen");
		TextShow ("Intro", -1);
	}
	
	protected override void StageUpdate () {
		
	}

	/// <summary>
	/// The three damage objects all run BreakStone, so the stage that runs depends on break_stone
	/// and not on which object was tapped.
	/// </summary>
	protected override void Gimmic(Transform obj3d = null, Transform obj2d = null){
		
		base.Gimmic(obj3d, obj2d);
		
		string s3d = string.Empty;
		string s2d = string.Empty;
		if(obj3d != null){ s3d = obj3d.name;
		switch(s3d) { case "St08_Up_Boxplate": TextShow ("Stage", 8); break; case "St08_Up_Alter": Alter(); break; case "St08_Knife": GetKnife(); break; case "St08_Triangle": GetTriangle(); break; case "Up_Traiangle_01": CarveTriangle(); break; case "St08_Cloth": GetCloth(); break; case "St08_Up_Dirt": UseCloth(); break; case "St08_StoneUse": UseStone(); break; case "St08_UseKnife": UseKnife(); break; case "St08_Damage_01": StartCoroutine(BreakStone()); break; case "St08_Damage_02": StartCoroutine(BreakStone()); break; case "St08_Damage_03": StartCoroutine(BreakStone()); break; case "St08_LightStones": GetLightStone(); break; default: break;}}
		if(obj2d != null){ s2d = obj2d.name;}
		
	}
	
		
	public override void LocationEvent(int screen_num){
		
		switch(screen_num){
		default: break;}
		
	}

	public override void TapBtnAction () {

		base.TapBtnAction ();

		switch (ui.text.text_gimmic) {

		default:break;
		}
	}

	
	/// <summary>
	/// Intro: with intro_cnt at 0 a press plays IntroSound (which sets 1), and the next press sets
	/// 2 and unlocks the top. Once book_open_flg is 1, a press makes it 2, unlocks the top,
	/// re-enables the book and resets its page sprite.
	/// </summary>
	public override void BackBtnAction () {
		
		base.BackBtnAction();
		
		if(intro_cnt == 0) {
			StartCoroutine(IntroSound());
		} else if(intro_cnt == 1) {
			intro_cnt = 2;
			btn.top_limiter = false;
		}
		
		if(clear_flg) {
			StartCoroutine(StageAllClear());
		}
		if(book_open_flg == 1) {
			book_open_flg++;
			btn.top_limiter = false;
			st08_up_book.GetComponent<Collider>().enabled = true;
			commons.book_01[1].GetComponent<SpriteController>().ChangeNum(0);
		}		
		if(lightstone_get) {
			lightstone_get = false;
			ui.tool.top.obj.SetActive(true);
		}
	}
	/// <summary>
	/// intro_cnt becomes 1 at once. The flash lasts 3 s (1.5 s in and 1.5 s out) with banners
	/// hidden, then banners and toolbars return and the top is locked for intro text 8.
	/// </summary>
	IEnumerator IntroSound() {
		intro_cnt = 1;
		ui.tool.top.obj.SetActive(false);
		ui.tool.bottom.obj.SetActive(false);
		ScreenActive(false);
		Singleton<AdManager>.Instance.BannerHide("上段バナー");
		Singleton<AdManager>.Instance.BannerHide("下段バナー");
		Singleton<AdManager>.Instance.BannerHide("下段バナーUP");
		AudioController.Play ("st01_recovery");
		st08_whitefade.SetActive (true);
		st08_whitefade.GetComponent<TweenAlpha> ().PlayForward ();
		yield return new WaitForSeconds (1.5f);
		st08_whitefade.GetComponent<TweenAlpha> ().PlayReverse ();
		yield return new WaitForSeconds (1.5f);
		st08_whitefade.SetActive (false);
		ui.tool.top.obj.SetActive(true);
		ui.tool.bottom.obj.SetActive(true);
		ScreenActive (true);
		Singleton<AdManager>.Instance.BannerShow("上段バナー");
		Singleton<AdManager>.Instance.BannerShow("下段バナー");
		Singleton<AdManager>.Instance.BannerShow("下段バナーUP");
		btn.top_limiter = true;
		UpscreenShow ("TextShow", "upscreen");
		TextShow ("Intro", 8);
	}
	
	/// <summary>
	/// A num of 0 shows the cover object, and any other num shows that page on the second object.
	/// With num -1 the book advances: from the cover it opens the page view and returns early; page
	/// 3 wraps back to the cover; any other page moves to the next one. Example: from page 2 it
	/// goes to 3, and text 36 shows only if book_open_flg is not 0.
	/// </summary>
	public override void BookPage(int num = -1, bool page_sounds = true){
		SpriteController bookSpriteController = commons.book_01[1].GetComponent<SpriteController>();
		if(page_sounds){AudioController.Play ("comm_book");}
		if(num != -1) {
			if(num == 0) {
				commons.book_01[0].SetActive (true);
				commons.book_01[1].SetActive (false);
				bookSpriteController.ChangeNum(0);
			} else {
				commons.book_01[0].SetActive (false);
				commons.book_01[1].SetActive (true);
				bookSpriteController.ChangeNum(num);
			}
		} else {
			
			if(commons.book_01[0].activeSelf){
				commons.book_01[0].SetActive (false);
				commons.book_01[1].SetActive (true);
				TextShow("Common", 30);
				return;
			}
			
			int now_num = bookSpriteController.GetNowSpriteNum ();
			if(now_num == 3) {
				bookSpriteController.ChangeNum(0);
				commons.book_01[0].SetActive (true);
				commons.book_01[1].SetActive (false);
				TextClose();
			} else {
				bookSpriteController.ChangeNum(now_num + 1);		
				if(now_num == 0) {
					TextShow ("Common", 32);
				} else if(now_num == 1) {
					TextShow ("Common", 34);
				} else if(now_num == 2) {
					if(book_open_flg != 0) {
						TextShow ("Common", 36);
					}
				}
			}
		}
		
		// Runs after either branch, except the cover's early return; on the first arrival at page
		// 3, by advancing or by num 3, it locks the top, sets book_open_flg to 1 and disables the
		// book's collider.
		if(bookSpriteController.GetNowSpriteNum() == 3) {
			if(book_open_flg == 0) {
				btn.top_limiter = true;
				book_open_flg++;
				st08_up_book.GetComponent<Collider>().enabled = false;
				TextShow ("Stage", 0);
			}
		}
	}
		
	/// <summary>
	/// Grants item 10 and hides the knife so it cannot be taken twice.
	/// </summary>
	public void GetKnife() {
		ItemGet(10, "on");
		UpscreenShow("item_knife_01", "upscreen");
		TextShow("Item", 0);
		st08_knife.SetActive(false);
	}
	public void GetTriangle() {
		ItemGet(21, "on");
		UpscreenShow("item_triangle_01", "upscreen");
		TextShow("Item", 2);
		st08_triangle[0].SetActive(false);
		st08_triangle[1].SetActive(false);
	}
	/// <summary>
	/// Needs the knife (10) selected and book_open_flg at 2; it consumes 21 and grants 22 while
	/// keeping the knife, and both failures show stage text 6.
	/// </summary>
	public void CarveTriangle() {
		if(item.item_state == "Item10_use" || item.item_state == "Item10_up") {
			if(book_open_flg == 2) {
				ItemUse(21);
				ItemGet(22, "on");
				UpscreenClose();
				UpscreenShow("item_triangle_02", "upscreen");
				TextShow("Item", 4);
			} else {
				TextShow("Stage", 6);
			}
		} else {
			TextShow("Stage", 6);
		}
	}
	/// <summary>
	/// Grants item 23 and hides the cloth object.
	/// </summary>
	public void GetCloth() {
		ItemGet(23, "on");
		UpscreenShow("item_cloth_01", "upscreen");
		TextShow("Item", 6);
		st08_cloth.SetActive(false);
	}
	/// <summary>
	/// Needs item 23; it consumes it and starts CleanDirt, or shows stage text 14.
	/// </summary>
	public void UseCloth() {
		if(item.item_state == "Item23_use" || item.item_state == "Item23_up") {
			ItemUse (23);
			StartCoroutine(CleanDirt());
		} else {
			TextShow("Stage", 14);
		}
	}
	/// <summary>
	/// The dirt collider is disabled and the dirt fades over a 2-second input lock.
	/// </summary>
	IEnumerator CleanDirt() {
		ui.tool.top.obj.SetActive(false);
		ui.tool.bottom.obj.SetActive(false);
		ScreenActive (false);
		AudioController.Play("st08_clean");
		st08_up_dirt.GetComponent<Collider>().enabled = false;
		st08_up_dirt.GetComponent<TweenAlpha>().PlayForward();
		yield return new WaitForSeconds(2f);
		ui.tool.top.obj.SetActive(true);
		ui.tool.bottom.obj.SetActive(true);
		ScreenActive (true);
		TextShow("Stage", 12);
	}
	/// <summary>
	/// Checks run in order: item 22 places the stone and shows the input; plain 21 gives text 20.
	/// Item 2 runs the drag check only when the input is showing. With any other item while the
	/// input is showing, nothing happens.
	/// </summary>
	public void UseStone() {
		if(item.item_state == "Item22_use" || item.item_state == "Item22_up") {
			ItemUse (22);
			st08_input.SetActive(true);
			TextShow("Stage", 18);
		} else if(item.item_state == "Item21_use" || item.item_state == "Item21_up") {
			TextShow("Stage", 20);
		} else if(item.item_state == "Item2_use" || item.item_state == "Item2_up") {
			if(st08_input.activeSelf){
				st08_input.GetComponent<Gimmic_DragObject01>().InputCheck();
			} else {
				TextShow("Stage", 16);
			}
		} else if(!st08_input.activeSelf) {
			TextShow("Stage", 16);
		}
	}
	/// <summary>
	/// Starts BreakRock on a correct input.
	/// </summary>
	public void InputOk() {
		StartCoroutine(BreakRock());
	}
	/// <summary>
	/// Shows stage text 24 on a wrong input.
	/// </summary>
	public void InputNg() {
		TextShow("Stage", 24);
	}
	/// <summary>
	/// Runs for 7 s (3 + 1 + 3). rock[0] loses its collider before the fades, and rock[2]'s
	/// collider is enabled at the end.
	/// </summary>
	IEnumerator BreakRock() {
		ui.tool.top.obj.SetActive(false);
		ui.tool.bottom.obj.SetActive(false);
		ScreenActive (false);
		AudioController.Play("st01_recovery");
		st08_sign.PlayForward();
		for(int cnt = 0; cnt < st08_waterlight.Length; cnt++) {
			st08_waterlight[cnt].PlayForward ();
		}
		yield return new WaitForSeconds(3f);
		AudioController.Play ("st08_quake");
		UpscreenClose();
		ScreenActive (false);
		st08_shake.PlayForward();
		st08_rock[0].GetComponent<Collider>().enabled = false;
		yield return new WaitForSeconds(1f);
		st08_rock[0].GetComponent<TweenAlpha>().PlayForward();
		st08_rock[1].GetComponent<TweenAlpha>().PlayForward();
		st08_rock[2].GetComponent<TweenAlpha>().PlayForward();
		yield return new WaitForSeconds(3f);
		st08_rock[2].GetComponent<Collider>().enabled = true;
		ui.tool.top.obj.SetActive(true);
		ui.tool.bottom.obj.SetActive(true);
		ScreenActive (true);
		UpscreenShow ("TextShow", "upscreen");
		TextShow("Stage", 22);
	}
	/// <summary>
	/// Needs the knife; it hides the top and action toolbars and starts BreakStone, which at stage
	/// 0 only waits 1 s and enables the first light-stone collider.
	/// </summary>
	public void UseKnife() {
		if(item.item_state == "Item10_use" || item.item_state == "Item10_up") {
			TextShow("Stage", 28);
			st08_knife_use.SetActive(false);
			ui.tool.top.obj.SetActive(false);
			ui.tool.action.obj.SetActive(false);
			StartCoroutine(BreakStone());
		} else {
			TextShow("Stage", 26);
		}
	}
	/// <summary>
	/// Stages 1 and 2 disable the current collider, show its sprite, then after 1 s enable the next
	/// one. Stage 3 increments first, then after 2 s shows text 30, and after 1 s more reveals
	/// lightstone[3] and consumes the knife. Calls at 4 or above do nothing.
	/// </summary>
	IEnumerator BreakStone () {
		if (break_stone == 0) {
			yield return new WaitForSeconds (1f);
			st08_lightstone[0].GetComponent<Collider>().enabled = true;
			break_stone += 1;
		} else if (break_stone == 1) {
			TextClose();
			AudioController.Play ("st08_break");
			st08_lightstone[0].GetComponent<Collider>().enabled = false;
			st08_lightstone[0].GetComponent<SpriteRenderer>().enabled = true;
			yield return new WaitForSeconds (1f);
			st08_lightstone[1].GetComponent<Collider>().enabled = true;
			break_stone += 1;
		} else if (break_stone == 2) {
			AudioController.Play ("st08_break");
			st08_lightstone[1].GetComponent<Collider>().enabled = false;
			st08_lightstone[1].GetComponent<SpriteRenderer>().enabled = true;
			yield return new WaitForSeconds (1f);
			st08_lightstone[2].GetComponent<Collider>().enabled = true;
			break_stone += 1;
		} else if (break_stone == 3) {
			AudioController.Play ("st08_broken");
			break_stone++;
			st08_lightstone[2].GetComponent<Collider>().enabled = false;
			st08_lightstone[2].GetComponent<SpriteRenderer>().enabled = true;
			yield return new WaitForSeconds (2f);
			TextShow ("Stage", 30);
			ui.tool.action.obj.SetActive(false);
			yield return new WaitForSeconds (1f);
			st08_lightstone[3].SetActive (true);
			ItemUse(10);
		}
	}
	/// <summary>
	/// The upscreen sound is replaced by item_get, and the action toolbar comes back; the top
	/// toolbar waits for the next back press through lightstone_get.
	/// </summary>
	public void GetLightStone() {
		lightstone_get = true;
		ItemGet(24, "on");
		UpscreenShow("item_stone_03", "upscreen");
		TextShow("Item", 8);
		AudioController.Stop("upscreen");
		AudioController.Play ("item_get");
		ui.tool.action.obj.SetActive(true);
		st08_lightstone[3].SetActive(false);
	}
	/// <summary>
	/// Needs item 24; it consumes it and starts AlterShine, or shows stage text 10.
	/// </summary>
	public void Alter() {
		if(item.item_state == "Item24_use" || item.item_state == "Item24_up") {
			ItemUse (24);
			StartCoroutine(AlterShine());
		} else {
			TextShow ("Stage", 10);
		}
	}
	
	/// <summary>
	/// The clear is sent and saved 1 s in, before the 7 s of visuals that follow. Setting clear_flg
	/// at the end makes the next back press run StageAllClear, and the banners are hidden again.
	/// </summary>
	IEnumerator AlterShine() {
		st08_alter_stone[0].SetActive(true);
		ImageFade top_fade = ui.tool.top.obj.GetComponent<ImageFade>();
		ImageFade bottom_fade = ui.tool.bottom.obj.GetComponent<ImageFade>();
		ScreenActive(false);
		Singleton<AdManager>.Instance.BannerHide("上段バナー");
		Singleton<AdManager>.Instance.BannerHide("下段バナー");
		Singleton<AdManager>.Instance.BannerHide("下段バナーUP");
		StartCoroutine(top_fade.FadeReverse(1f));
		StartCoroutine(bottom_fade.FadeReverse(1f));
		yield return new WaitForSeconds(1f);
		StartCoroutine (clear.ServerSend ());
		clear.StageSave ();
		yield return new WaitForSeconds(2f);
		st08_alter_stone[1].SetActive(true);
		st08_alter_item.SetActive(true);
		yield return new WaitForSeconds(1f);
		st08_whitefade.SetActive(true);
		st08_whitefade.GetComponent<TweenAlpha>().duration = 2f;
		st08_whitefade.GetComponent<TweenAlpha>().PlayForward();
		yield return new WaitForSeconds(4f);
		StartCoroutine(bottom_fade.FadeStart(0.01f));
		TextShow("Clear", 0);
		ads_remove = true;
		clear_flg = true;
		Singleton<AdManager>.Instance.BannerHide("上段バナー");
		Singleton<AdManager>.Instance.BannerHide("下段バナー");
		Singleton<AdManager>.Instance.BannerHide("下段バナーUP");
	}

	/// <summary>
	/// Waits 1 s, plays a sound, waits 4 s, then moves to the "Ending" scene.
	/// </summary>
	IEnumerator StageAllClear() {
		ui.tool.bottom.obj.SetActive(false);
		yield return new WaitForSeconds(1f);
		AudioController.Play ("btn_start");
		yield return new WaitForSeconds(4f);
		StartCoroutine (SceneMove ("Ending"));
	}
}
