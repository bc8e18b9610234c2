/*
 * Runs stage 7 as a GameManager subclass: Gimmic sends each tapped 3D object, by its exact name,
 * to a handler that checks the selected item and changes scene objects. Progress runs cage, then
 * bug, then opening the dark, then beads stopping the water, then a button code that opens the box
 * and yields the scale. The get_scale flag then unlocks the alter. After that, clear_event steps
 * the ending forward each time BackBtnAction runs. Each timed sequence is a coroutine that hides
 * the toolbars and calls ScreenActive(false) while it plays.
 */
using UnityEngine;
using System.Collections;

public class Manager07 : GameManager {
	
	//　ゲーム進行フラグ
	public GameObject st07_cage;
	public GameObject st07_bug;
	public GameObject[] st07_beads;
	public GameObject st07_dark;
	public GameObject st07_water;
	public GameObject st07_bugcage;
	public GameObject st07_subwater;
	public GameObject[] st07_up_beads;
	public GameObject[] st07_btn_input;
	public Gimmic_Tenkey st07_input;
	public ParticleSystem[] st07_bubble;
	public GameObject[] st07_box_top;
	public GameObject st07_scale;
	public GameObject st07_boxbuble;
	public GameObject st07_boxplate;
	/// <summary>
	/// Becomes true only at the end of BoxOpen; AlterEvent refuses the alter until then.
	/// </summary>
	private bool get_scale;
	 /// <summary>
	 /// Ending step: 0 until AlterAnimation sets 1, then WomanShow sets 2 and WomanFlip sets 3;
	 /// BackBtnAction starts the coroutine for the current value.
	 /// </summary>
	 private int clear_event;
	public GameObject st07_up_alter;
	public TweenAlpha st07_alteritem;
	public TweenAlpha[] st07_woman;
	public GameObject st07_whitefade;
	public TweenAlpha st07_lastlabel;
	

	/// <summary>
	/// The base start-up coroutine is run to completion before the top button is locked and the
	/// intro text is shown.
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
	/// Names not matched by the switch are ignored, so a renamed scene object silently stops
	/// responding; St07_BugCage only re-shows the cage image.
	/// </summary>
	protected override void Gimmic(Transform obj3d = null, Transform obj2d = null){
		
		base.Gimmic(obj3d, obj2d);
		
		string s3d = string.Empty;
		string s2d = string.Empty;
		if(obj3d != null){ s3d = obj3d.name;
		switch(s3d) { case "St07_Cage": GetCage(); break; case "St07_Beads": GetBeads(); break; case "St07_Bug": GetBug(); break; case "St07_Dark": UseBug(); break; case "St07_BugCage": UpscreenShow ("item_cage_02", "upscreen"); break; case "St07_SubWater": UseBeads(); break; case "St07_Box_Close": BoxUp(); break; case "St07_Up_Boxplate": TextShow ("Stage", 18); break; case "St07_Up_Alter": AlterEvent(); break; default: break;}}
		if(obj2d != null){ s2d = obj2d.name;}
		
	}
	
		
	public override void LocationEvent(int screen_num){
		
		switch(screen_num){
		default: break;}
		
	}

	/// <summary>
	/// After the base handling, a text whose gimmic tag is "sound_off" stops the music with an
	/// argument of 1f.
	/// </summary>
	public override void TapBtnAction () {

		base.TapBtnAction ();

		switch (ui.text.text_gimmic) {
		case "sound_off":
			AudioController.StopMusic (1f);
			break;

		default:break;
		}
	}

	
	/// <summary>
	/// The first press after the intro sets intro_flg and unlocks the top button; separately,
	/// clear_event picks the next ending coroutine, e.g. after the alter (1) a press runs
	/// WomanShow, which sets 2, so the next press runs WomanFlip.
	/// </summary>
	public override void BackBtnAction () {
		
		base.BackBtnAction();
		
		if(!intro_flg) {
			intro_flg = true;
			btn.top_limiter = false;
		} else if(clear_flg) {
			StartCoroutine(StageClear());
		}
		
		if(clear_event == 1) {
			StartCoroutine(WomanShow());
		} else if(clear_event == 2) {
			StartCoroutine(WomanFlip());
		} else if(clear_event == 3) {
			StartCoroutine(WhiteFade());
		}
		
	}
	
	/// <summary>
	/// Grants item 18 and hides the scene object so the cage cannot be picked up twice.
	/// </summary>
	public void GetCage() {
		ItemGet (18, "on");
		UpscreenShow("item_cage_01", "upscreen");
		TextShow ("Item", 0);
		st07_cage.SetActive (false);
	}
	/// <summary>
	/// One pick-up hides both bead objects.
	/// </summary>
	public void GetBeads() {
		ItemGet (20, "on");
		UpscreenShow("item_beads_01", "upscreen");
		TextShow ("Item", 2);
		st07_beads[0].SetActive(false);
		st07_beads[1].SetActive(false);
	}
	/// <summary>
	/// Works only with item 18 selected (in its _use or _up state): it consumes 18 and grants 19 in
	/// its place; otherwise stage text 0 is shown.
	/// </summary>
	public void GetBug() {
		if(item.item_state == "Item18_use" || item.item_state == "Item18_up") {
			ItemUse (18);
			ItemGet(19, "on");
			UpscreenShow("item_cage_02", "upscreen");
			TextShow("Item", 4);
			st07_bug.SetActive(false);
		} else {
			TextShow("Stage", 0);
		}
	}
	/// <summary>
	/// Needs item 19 selected; it swaps the dark object for the water and cage objects, and both
	/// branches show the TextUp screen with different stage text.
	/// </summary>
	public void UseBug() {
		if(item.item_state == "Item19_use" || item.item_state == "Item19_up") {
			ItemUse(19);
			st07_dark.SetActive(false);
			st07_water.SetActive(true);
			st07_bugcage.SetActive(true);
			UpscreenShow("TextUp", "upscreen");
			TextShow("Stage", 4);
		} else {
			UpscreenShow("TextUp", "upscreen");
			TextShow("Stage", 2);
		}
	}
	public void UseBeads(){
		if(item.item_state == "Item20_use" || item.item_state == "Item20_up") {
			ItemUse (20);
			StartCoroutine(StopWater());
		} else {
			TextShow ("Stage", 6);
		}		
	}
	/// <summary>
	/// For 2 seconds input and toolbars are off while the water fades; its collider is disabled so
	/// it cannot be tapped again.
	/// </summary>
	IEnumerator StopWater() {
		ui.tool.top.obj.SetActive(false);
		ui.tool.bottom.obj.SetActive(false);
		ScreenActive (false);
		st07_subwater.GetComponent<TweenAlpha>().PlayForward();
		st07_subwater.GetComponent<Collider>().enabled = false;
		st07_up_beads[0].SetActive(true);
		st07_up_beads[1].SetActive(true);
		yield return new WaitForSeconds (2f);
		ui.tool.top.obj.SetActive(true);
		ui.tool.bottom.obj.SetActive(true);
		ScreenActive (true);
		TextShow("Stage", 8);
	}
	/// <summary>
	/// Item 2 is only checked, not consumed, before the box close-up opens.
	/// </summary>
	public void BoxUp() {
		if(item.item_state == "Item2_use" || item.item_state == "Item2_up") {
			TextClose();
			UpscreenShow("St07_BoxTop", "upscreen");
		} else {
			TextShow("Stage", 10);
		}
	}
	/// <summary>
	/// num indexes both st07_btn_input and st07_bubble, so both arrays must cover it.
	/// </summary>
	public void St07BtnInput(int num) {
		TextClose();
		StartCoroutine(St07BtnPush(num));
	}
	/// <summary>
	/// Every button collider is disabled for 0.6 s in total (0.2 s pressed sprite plus 0.4 s) so
	/// that presses cannot overlap; the digit reaches Gimmic_Tenkey only after that delay.
	/// </summary>
	IEnumerator St07BtnPush(int num) {
		st07_btn_input[num].GetComponent<SpriteController>().ChangeNum(1);
		for(int cnt = 0; cnt < st07_btn_input.Length; cnt++) {
			st07_btn_input[cnt].GetComponent<Collider>().enabled = false;
		}
		AudioController.Play("st07_bubbles");
		st07_bubble[num].Play();
		yield return new WaitForSeconds(0.2f);
		st07_btn_input[num].GetComponent<SpriteController>().ChangeNum(0);
		yield return new WaitForSeconds(0.4f);
		for(int cnt = 0; cnt < st07_btn_input.Length; cnt++) {
			st07_btn_input[cnt].GetComponent<Collider>().enabled = true;
		}
		st07_input.TenkeyInput (num);
	}
	/// <summary>
	/// Starts BoxOpen when the code is accepted.
	/// </summary>
	public void St07InputOk() {
		StartCoroutine(BoxOpen());
	}
	/// <summary>
	/// Shows stage text 12 when the code is rejected.
	/// </summary>
	public void St07InputNg() {
		TextShow("Stage", 12);
	}
	/// <summary>
	/// The buttons are disabled and never re-enabled here. The timeline is 1 s, then the box view
	/// and lid fade, 0.2 s, then the scale appears, then 3 s. Only after that does the scale become
	/// an inventory image and get_scale turn true.
	/// </summary>
	IEnumerator BoxOpen() {
		for(int cnt = 0; cnt < st07_btn_input.Length; cnt++) {
			st07_btn_input[cnt].GetComponent<Collider>().enabled = false;
		}
		ui.tool.top.obj.SetActive(false);
		ui.tool.bottom.obj.SetActive(false);
		ScreenActive (false);
		yield return new WaitForSeconds (1f);
		UpscreenClose();
		UpscreenShow("St07_Box", "upscreen");
		AudioController.Play("st04_leef");
		st07_box_top[0].GetComponent<Collider>().enabled = false;
		st07_box_top[0].GetComponent<TweenAlpha>().enabled = true;
		st07_box_top[1].GetComponent<TweenAlpha>().enabled = true;
		yield return new WaitForSeconds (0.052f);
		ScreenActive (false);
		yield return new WaitForSeconds (0.148f);
		st07_scale.SetActive(true);
		st07_boxbuble.SetActive(true);
		yield return new WaitForSeconds (3f);
		ScreenActive (true);
		ui.tool.top.obj.SetActive(true);
		ui.tool.bottom.obj.SetActive(true);
		UpscreenShow("St07_Scale", "upscreen");
		AudioController.Stop("upscreen");
		AudioController.Play("item_get");
		TextShow("Stage", 14);
		st07_scale.SetActive(false);
		st07_boxplate.SetActive(true);
		get_scale = true;
	}
	
	/// <summary>
	/// Gated on get_scale rather than on a selected item.
	/// </summary>
	void AlterEvent() {
		if(get_scale) {
			StartCoroutine(AlterAnimation());
		} else {
			TextShow("Stage", 20);
		}
	}
	/// <summary>
	/// The alter collider is disabled so it cannot restart. Only the bottom toolbar comes back;
	/// setting clear_event to 1 and locking the top hands control to BackBtnAction.
	/// </summary>
	IEnumerator AlterAnimation() {
		ui.tool.top.obj.SetActive(false);
		ui.tool.bottom.obj.SetActive(false);
		ScreenActive (false);
		st07_alteritem.PlayForward();
		st07_up_alter.GetComponent<Collider>().enabled = false;
		AudioController.Play("st04_leef");
		yield return new WaitForSeconds (2f);
		ui.tool.bottom.obj.SetActive(true);
		clear_event = 1;
		btn.top_limiter = true;
		TextShow ("Clear", 0);
	}
	/// <summary>
	/// A 4-second fade-in, then clear_event becomes 2 and clear text 2 appears.
	/// </summary>
	IEnumerator WomanShow() {
		ui.tool.bottom.obj.SetActive(false);
		ScreenActive (false);
		AudioController.Play("btn_start");
		st07_woman[0].PlayForward();
		yield return new WaitForSeconds (4f);
		ui.tool.bottom.obj.SetActive(true);
		clear_event = 2;
		UpscreenShow ("TextShow", "upscreen");
		TextShow ("Clear", 2);
	}
	/// <summary>
	/// The first tween's duration is set to 2 s so its reverse matches the wait and crossfades with
	/// the second tween; clear_event then becomes 3.
	/// </summary>
	IEnumerator WomanFlip() {
		ui.tool.bottom.obj.SetActive(false);
		ScreenActive (false);
		st07_woman[0].duration = 2f;
		st07_woman[0].PlayReverse();
		st07_woman[1].PlayForward();
		yield return new WaitForSeconds(2f);
		ui.tool.bottom.obj.SetActive(true);
		clear_event = 3;
		UpscreenShow("TextShow", "upscreen");
		TextShow("Clear", 12);
	}
	/// <summary>
	/// Hides all three banners and plays a 10-second sequence (3 + 4 + 2 + 1 s). It then starts
	/// ServerSend without waiting on it, saves the stage, releases the system limiter and shows the
	/// rectangle ad.
	/// </summary>
	IEnumerator WhiteFade() {
		Singleton<AdManager>.Instance.BannerHide("上段バナー");
		Singleton<AdManager>.Instance.BannerHide("下段バナー");
		Singleton<AdManager>.Instance.BannerHide("下段バナーUP");
		ui.tool.bottom.obj.SetActive(false);
		ScreenActive (false);		
		AudioController.Play("st01_recovery");
		st07_whitefade.SetActive(true);
		yield return new WaitForSeconds (3f);
		st07_lastlabel.PlayForward();
		yield return new WaitForSeconds (4f);
		st07_lastlabel.PlayReverse();
		yield return new WaitForSeconds(2f);
		st07_whitefade.GetComponent<TweenColor>().PlayForward();
		yield return new WaitForSeconds(1f);
		StartCoroutine(clear.ServerSend());
		clear.StageSave ();
		btn.system_limiter = false;
		ui.joint.obj.SetActive(true);
		Singleton<AdManager>.Instance.RectangleShow("レクタングル");
	}

}
