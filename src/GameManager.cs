using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.norriria.escapeInject;

/// <summary>
/// The base of every scene script: screen and upscreens, texts, items, locations, the book, the
/// girl's talk, the hint, the fades and the stage clear. A scene script adds its own gimmicks.
/// </summary>
public abstract class GameManager : MonoBehaviour {

	[Serializable]
	public struct MainScreen {
		public GameObject blocker;
		public GameObject[] location;
	}
	public MainScreen screen;

	public UIManager ui;

	[Serializable]
	public struct BtnLimiter {
		public bool top_limiter;
		public bool system_limiter;
	}
	public BtnLimiter btn;

	[Serializable]
	public struct ItemBar {
		public GameObject[] slot;
		public string item_state;
	}
	public ItemBar item;

	[Serializable]
	public struct UpScreen {
		public GameObject[] views;
		public List<string> up_data;
	}
	public UpScreen up_screen;

	[Serializable]
	public struct CommonObjects {
		public GameObject[] book_01;
		public TweenAlpha[] insect;
		public GameObject girl;
	}
	public CommonObjects commons;

	public ClearManager clear;

	protected bool intro_flg;
	protected bool clear_flg;
	protected bool ads_remove;

	struct TextRow {
		public string button;
		public string gimmic;
		public string text;
	}
	static Dictionary<string, TextRow> text_data;

	string text_category;
	int text_num;
	TextRow text_row;
	int talk_num;
	int now_location;
	readonly List<int> items = new List<int>();

	void Awake(){
		ui.InitUI();
		btn.system_limiter = true;
	}

	protected virtual IEnumerator Start(){
		ItemGet(1, "off");
		ItemGet(2, "off");
		GirlTalkInit();
		StartCoroutine(InsectAnimation());
		screen.blocker.SetActive(true);
		StartLocationSet(GameEngine.stage_num);
		yield return new WaitForSeconds(1f);
		yield return StartCoroutine(AdsInit());
		yield return StartCoroutine(HintTextInit(GameEngine.stage_num));
		yield return StartCoroutine(MainFadeIn(2f));
		yield return StartCoroutine(ToolbarFadeIn());
	}

	void Update(){
		StageUpdate();

		// A press reaches the scene only while the blocker is off.
		if(Input.GetMouseButtonDown(0) && !screen.blocker.activeSelf){
			RaycastHit hit;
			if(Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit)){
				Gimmic(hit.transform);
			}
		}
	}

	protected abstract void StageUpdate();

	public abstract void LocationEvent(int screen_num);

	/// <summary>
	/// What every scene does with a tap: an object named like an upscreen view opens it, the book
	/// turns its page, the girl talks.
	/// </summary>
	protected virtual void Gimmic(Transform obj3d = null, Transform obj2d = null){
		if(obj3d == null){
			return;
		}
		GameObject tapped = obj3d.gameObject;
		if(Array.Exists(up_screen.views, view => view.name == tapped.name)){
			UpscreenShow(tapped.name, "upscreen");
		} else if(Array.IndexOf(commons.book_01, tapped) >= 0){
			BookPage();
		} else if(tapped == commons.girl){
			GirlTalk();
		}
	}

	//---------------------------------------------------------------
	// テキスト

	/// <summary>
	/// Shows row (stage, category, num) of the text data in Chinese; num -1 means 0.
	/// </summary>
	protected void TextShow(string category, int num){
		if(num == -1){
			num = 0;
		}
		text_category = category;
		text_num = num;
		FindRow(GameEngine.stage_num, category, num, out text_row);

		ui.text.label.text = LanguageHack.GetCNText(text_row.text);
		ui.text.text_gimmic = text_row.gimmic;
		ui.tool.bottom.text_frame.SetActive(true);
		ui.tool.ChangeBtnMode("action");
		ui.tool.ChangeBtnAction(text_row.button);
	}

	protected void TextClose(){
		ui.tool.bottom.text_frame.SetActive(false);
		ui.tool.ChangeBtnAction("back");
	}

	/// <summary>
	/// The text window's tap button: the next row of a text that goes on.
	/// </summary>
	public virtual void TapBtnAction(){
		if(text_row.button == "tap"){
			TextShow(text_category, text_num + 1);
		}
	}

	/// <summary>
	/// The back button: closes the text and one upscreen; with none left the move buttons return.
	/// </summary>
	public virtual void BackBtnAction(){
		TextClose();
		if(up_screen.up_data.Count > 0){
			ViewActive(up_screen.up_data[up_screen.up_data.Count - 1], false);
			up_screen.up_data.RemoveAt(up_screen.up_data.Count - 1);
		}
		if(up_screen.up_data.Count == 0){
			ui.tool.ChangeBtnMode("move");
		}
	}

	/// <summary>
	/// Rows of the stage's own, else rows that every scene shares (stage column empty).
	/// </summary>
	static bool FindRow(int stage, string category, int num, out TextRow row){
		if(text_data == null){
			text_data = new Dictionary<string, TextRow>();
			foreach(string line in Resources.Load<TextAsset>("TextData").text.Split('\n')){
				string[] cols = line.TrimEnd('\r').Split('\t');
				if(cols.Length == 6){
					text_data[cols[0] + "\t" + cols[1] + "\t" + cols[2]] = new TextRow { button = cols[3], gimmic = cols[4], text = cols[5].Replace("\\n", "\n") };
				}
			}
		}
		return text_data.TryGetValue(stage + "\t" + category + "\t" + num, out row)
			|| text_data.TryGetValue("\t" + category + "\t" + num, out row);
	}

	//---------------------------------------------------------------
	// アップスクリーン

	protected void UpscreenShow(string name, string sound){
		up_screen.up_data.Add(name);
		ViewActive(name, true);
		AudioController.Play(sound);
		ui.tool.ChangeBtnMode("action");
		ui.tool.ChangeBtnAction("back");
	}

	protected void UpscreenClose(){
		foreach(string name in up_screen.up_data){
			ViewActive(name, false);
		}
		up_screen.up_data.Clear();
	}

	void ViewActive(string name, bool flag){
		GameObject view = Array.Find(up_screen.views, v => v.name == name);
		if(view != null){
			view.SetActive(flag);
		}
	}

	//---------------------------------------------------------------
	// アイテム

	/// <summary>
	/// Puts item num into the bar; "on" also puts it on view, ready to use.
	/// </summary>
	protected void ItemGet(int num, string mode){
		if(!items.Contains(num)){
			items.Add(num);
		}
		ItemBarSet();
		if(mode == "on"){
			item.item_state = "Item" + num + "_up";
		}
	}

	protected void ItemUse(int num){
		items.Remove(num);
		ItemBarSet();
		if(item.item_state == "Item" + num + "_use" || item.item_state == "Item" + num + "_up"){
			item.item_state = string.Empty;
		}
	}

	/// <summary>
	/// An item-bar slot: selects item num when it is held.
	/// </summary>
	public void ItemSelect(int num){
		if(items.Contains(num)){
			item.item_state = "Item" + num + "_use";
		}
	}

	void ItemBarSet(){
		for(int i = 0; i < item.slot.Length; i++){
			item.slot[i].SetActive(i < items.Count);
			if(i < items.Count){
				item.slot[i].GetComponent<UISprite>().spriteName = "Item" + items[i];
			}
		}
	}

	//---------------------------------------------------------------
	// ロケーション

	protected void StartLocationSet(int num){
		now_location = num;
		LocationShow();
	}

	/// <summary>
	/// The move buttons: add -1 goes left, 1 right.
	/// </summary>
	public void LocationMove(int add){
		now_location += add;
		LocationShow();
	}

	void LocationShow(){
		for(int i = 0; i < screen.location.Length; i++){
			screen.location[i].SetActive(i == now_location);
		}
		ui.tool.ChangeBtnMove(now_location);
		LocationEvent(now_location);
	}

	protected void ScreenActive(bool flag){
		screen.blocker.SetActive(!flag);
	}

	//---------------------------------------------------------------
	// 開始演出

	protected IEnumerator AdsInit(){
		if(!ads_remove){
			Singleton<AdManager>.Instance.BannerShow("上段バナー");
			Singleton<AdManager>.Instance.BannerShow("下段バナー");
		}
		yield return null;
	}

	protected IEnumerator MainFadeIn(float time){
		yield return StartCoroutine(ui.fade.FadeIn(time));
		screen.blocker.SetActive(false);
	}

	protected IEnumerator ToolbarFadeIn(){
		ui.tool.top.obj.SetActive(true);
		ui.tool.bottom.obj.SetActive(true);
		StartCoroutine(ui.tool.top.obj.GetComponent<ImageFade>().FadeStart(0.5f));
		yield return StartCoroutine(ui.tool.bottom.obj.GetComponent<ImageFade>().FadeStart(0.5f));
	}

	protected IEnumerator HintTextInit(int stage){
		TextRow hint, answer;
		FindRow(stage, "Hint", 0, out hint);
		FindRow(stage, "Answer", 0, out answer);
		ui.hint.SetHintText(hint.text, answer.text);
		yield return null;
	}

	protected void GirlTalkInit(){
		talk_num = 0;
	}

	/// <summary>
	/// The girl's talks are the Talk rows 0, 2, 4...; after the last she starts again. With no Talk
	/// row she says nothing.
	/// </summary>
	void GirlTalk(){
		TextRow row;
		if(!FindRow(GameEngine.stage_num, "Talk", talk_num, out row)){
			talk_num = 0;
			if(!FindRow(GameEngine.stage_num, "Talk", 0, out row)){
				return;
			}
		}
		TextShow("Talk", talk_num);
		talk_num += 2;
	}

	protected IEnumerator InsectAnimation(){
		foreach(TweenAlpha insect in commons.insect){
			insect.PlayForward();
			yield return new WaitForSeconds(UnityEngine.Random.Range(0.5f, 1.5f));
		}
	}

	//---------------------------------------------------------------
	// 本

	/// <summary>
	/// num -1 turns the page forward: the closed book opens on page 0, and page 3 closes it.
	/// </summary>
	public virtual void BookPage(int num = -1, bool page_sounds = true){
		SpriteController book = commons.book_01[1].GetComponent<SpriteController>();
		if(page_sounds){
			AudioController.Play("comm_book");
		}
		if(num != -1){
			commons.book_01[0].SetActive(num == 0);
			commons.book_01[1].SetActive(num != 0);
			book.ChangeNum(num);
		} else if(commons.book_01[0].activeSelf){
			commons.book_01[0].SetActive(false);
			commons.book_01[1].SetActive(true);
			TextShow("Common", 30);
		} else if(book.GetNowSpriteNum() == 3){
			book.ChangeNum(0);
			commons.book_01[0].SetActive(true);
			commons.book_01[1].SetActive(false);
			TextClose();
		} else {
			int now_num = book.GetNowSpriteNum();
			book.ChangeNum(now_num + 1);
			TextShow("Common", 32 + now_num * 2);
		}
	}

	//---------------------------------------------------------------
	// ボタン、クリア、シーン移動

	/// <summary>
	/// The hint button: opens the hint on its hint tab unless the top buttons are locked.
	/// </summary>
	public void BtnHint(){
		if(!btn.top_limiter){
			ui.hint.obj.SetActive(true);
			ui.hint.TabChange("hint");
		}
	}

	/// <summary>
	/// The clear button and the stage-number screen's button: on to the next scene.
	/// </summary>
	public void BtnNext(){
		if(!btn.system_limiter){
			btn.system_limiter = true;
			StartCoroutine(NextScene());
		}
	}

	IEnumerator NextScene(){
		yield return StartCoroutine(ui.clear.ClearHide_A());
		yield return StartCoroutine(ui.clear.ClearHide_B());
		yield return StartCoroutine(SceneMove(GameEngine.scenes[GameEngine.stage_num + 1]));
	}

	protected IEnumerator SceneMove(string scene){
		yield return StartCoroutine(ui.fade.FadeOut(1f));
		GameEngine.SceneLoad(scene);
	}

	protected IEnumerator StageClear(){
		ui.tool.top.obj.SetActive(false);
		ui.tool.bottom.obj.SetActive(false);
		StartCoroutine(clear.ServerSend());
		clear.StageSave();
		btn.system_limiter = false;
		yield return StartCoroutine(ui.clear.ClearShow());
	}
}
