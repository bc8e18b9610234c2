/*
 * Lays out and toggles the toolbar buttons. Init shifts the top and bottom bars' NGUI anchors by
 * offsets read from Act.ActData, chosen by the stored use_terminal device type, then hides the
 * bars. ChangeBtnMode switches between the move and action groups, and ChangeBtnAction and
 * ChangeBtnMove hide every button in their group before showing the chosen ones, so only the
 * latest call's buttons stay visible.
 */
using System;

using UnityEngine;


/// <summary>
/// ツールバーを管理
/// 上下、左右のバーA
/// </summary>
public class UI_Toolbar : MonoBehaviour {
	public GameObject obj;

	/// <summary>
	/// Serializable lets Unity show and save these grouped references in the inspector.
	/// </summary>
	[Serializable]
	public struct TopToolbar {
		public GameObject obj;
		public GameObject menu;
		public GameObject hint;
	}
	public TopToolbar top;
	
	[Serializable]
	public struct BottomToolbar {
		public GameObject obj;
		public GameObject text_frame;
		public GameObject chara_frame;
		public UILabel location_label;
	}
	public BottomToolbar bottom;
	
	[Serializable]
	public struct BtnMove {
		public GameObject obj;
		public GameObject btn_left;
		public GameObject btn_right;
		public GameObject btn_center;
	}
 
public BtnMove move;
	
	[Serializable]
	public struct BtnAction {
		public GameObject obj;
		public GameObject btn_tap;
		public GameObject btn_back;
		public GameObject btn_close;
	}
	public BtnAction action;
	
	/// <summary>
	/// 必要なデータのロードとコンポーネントの初期化を行う。
	/// ヘッドミニオン的な制御はステージンスタンスに。UIは表示のみ。
	/// </summary>
	public void Init(){

		int tmpTopPosi = Act.ActData.GetInt("tool_top");
		int tmpBottomPosi = Act.ActData.GetInt("tool_bottom");

		UI2DSprite tmpTop = top.obj.GetComponent<UI2DSprite>();
		UI2DSprite tmpBottom = bottom.obj.GetComponent<UI2DSprite>();
		UI2DSprite tmpMove = move.obj.GetComponent<UI2DSprite>();
		UI2DSprite tmpAction = action.obj.GetComponent<UI2DSprite>();
		
		// タイトルでセッティングする為、ステージでは実行しない。
		if(GameEngine.stage_num == -1){
	
			tmpTop.topAnchor.absolute = 0;
			tmpTop.bottomAnchor.absolute = -100;
			
			tmpBottom.topAnchor.absolute = 158;
			tmpBottom.bottomAnchor.absolute = 0;

		} else if (PlayerPrefs.GetString("use_terminal", "smartphone") == "smartphone") {
			
			// A missing use_terminal key counts as smartphone. The top bar moves by the negated
			// offset and the bottom bar by the offset itself: with tool_top 20 the top anchors
			// become -20 and -120, and with tool_bottom 30 the bottom anchors become 188 and 30.
			tmpTop.topAnchor.absolute = 0 + (-1 * tmpTopPosi);
			tmpTop.bottomAnchor.absolute = -100 + (-1 * tmpTopPosi);
	
			tmpBottom.topAnchor.absolute = 158 + tmpBottomPosi;
			tmpBottom.bottomAnchor.absolute = 0 + tmpBottomPosi;
		} else if(PlayerPrefs.GetString("use_terminal", "smartphone") == "and_tablet") {
			
			// The and_tablet branch applies exactly the same offsets as the smartphone one.
			tmpTop.topAnchor.absolute = 0 + (-1 * tmpTopPosi);
			tmpTop.bottomAnchor.absolute = -100 + (-1 * tmpTopPosi);
	
			tmpBottom.topAnchor.absolute = 158 + tmpBottomPosi;
			tmpBottom.bottomAnchor.absolute = 0 + tmpBottomPosi;
		} else if(PlayerPrefs.GetString("use_terminal", "smartphone") == "ios_tablet") {

			// An iOS tablet reads its own bottom offset and leaves the top bar's anchors
			// unchanged; any other device value changes neither bar.
			tmpBottomPosi = Act.ActData.GetInt("tool_bottom_ipad");

			tmpBottom.topAnchor.absolute = 158 + tmpBottomPosi;
			tmpBottom.bottomAnchor.absolute = 0 + tmpBottomPosi;

		}

		// ヒントと答えのボタンを隠しておく。
		top.obj.SetActive(false);

		// Every bar starts hidden, including the text frame inside the bottom bar, until
		// ChangeBtnMode shows the move or action group.
		bottom.obj.SetActive(false);
		move.obj.SetActive(false);
		action.obj.SetActive(false);

		bottom.text_frame.SetActive(false);
	}
	/// <summary>
	/// 移動ボタンとアクションボタンを切り替える
	/// </summary>
	/// <param name="mode">
	/// 現在の起動中の画面、今後変更する可能性有り。
	/// actionはアクションボタンを表示
	/// moveは移動ボタンを表示
	/// それ以外は今のところすべて表示
	/// </param>
	public void ChangeBtnMode(string mode){
		// アクションのときにアクションボタンを表示
		// スクリーンのとき指定の移動ボタンを表示
		if(mode == "action"){
			// Any mode other than action or move changes nothing and leaves both groups as they
			// were.
			move.obj.SetActive(false);
			action.obj.SetActive(true);
		} else if(mode == "move"){
			move.obj.SetActive(true);
			action.obj.SetActive(false);
		}
	}

	/// <summary>
	/// アクションボタンを切り替える
	/// </summary>
	/// <param name="btn_name">
	/// Btn_name.
	/// オブジェクトはすべて非表示にしてから、指定のみ表示する。
	/// tap:タップボタンを表示
	/// back:戻るボタンを表示
	/// close:終了ボタンを表示
	/// </param>
	public void ChangeBtnAction(string btn_name){
		// Hiding all three first means an unknown name leaves no action button shown.
		action.btn_tap.SetActive(false);
		action.btn_back.SetActive(false);
		action.btn_close.SetActive(false);

		if(btn_name == "tap"){
			action.btn_tap.SetActive(true);
		} else if(btn_name == "back"){
			action.btn_back.SetActive(true);
		} else if(btn_name == "close"){
			action.btn_close.SetActive(true);
		}
	}

	/// <summary>
	/// 移動ボタンの切り替え
	/// オブジェクトはすべて非表示にしてから、指定のみ表示する。
	/// </summary>
	/// <param name="screen_num">
	/// Screen_num.
	/// 0:移動なし事務所
	/// 1:右移動のみ廊下中央
	/// 2:両翼移動ステージ
	/// 3:左移動のみ廊下事務所側
	/// 4:左移動のみ事務所ドア
	/// 5:移動なし事務所内
	/// </param>
	public void ChangeBtnMove(int screen_num){
		move.btn_left.SetActive(false);
		move.btn_right.SetActive(false);
		move.btn_center.SetActive(false);

		// With stage_num 3, screen 0 shows right, screen 1 shows left and right, and screens 2 and
		// 3 show left only, because 3 is not above 3 or 6.
		switch(screen_num){
		case 0:
			// ステージ1を解除してたら右ボタン表示
			if(GameEngine.stage_num > 0){
				move.btn_right.SetActive(true);
			}
			break;
		case 1:
			move.btn_left.SetActive(true);
			// ステージを2つ以上解除してたら右ボタン表示
			if(GameEngine.stage_num > 1){
				move.btn_right.SetActive(true);
			}
			break;
		case 2:
			move.btn_left.SetActive(true);
			// ステージを4つ以上解除してたら右ボタン表示
			if(GameEngine.stage_num > 3){
				move.btn_right.SetActive(true);
			}
			break;
		case 3:
			move.btn_left.SetActive(true);
			// ステージを7つ以上解除してたら右ボタン表示
			if(GameEngine.stage_num > 6){
				move.btn_right.SetActive(true);
			}
			break;
		case 4:
			move.btn_left.SetActive(true);
			break;
		case 5:
			move.btn_center.SetActive(true);
			break;
		// Screen numbers outside 0 to 5 show both left and right with no stage check.
		default:
			move.btn_left.SetActive(true);
			move.btn_right.SetActive(true);
			break;
		}
	}

	/// <summary>
	/// 現在地表示を変更
	/// 未使用
	/// </summary>
	public void ChangeLocationLabel(string name){
	}
}
