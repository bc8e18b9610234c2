using System.Collections;
using UnityEngine;
using Ad.Extension;
using com.norriria.escapeInject;


public class UI_Hint : MonoBehaviour {
	public GameObject obj;
	public GameObject hint_view;
	public GameObject answer_view;
	public GameObject movie_window;

	public GameObject hint_tab;
	public GameObject answer_tab;

	public UILabel hint_label;
	public UILabel answer_label;
	string temp_answer;

	public void Init(){
		// Resets the unlock flag for the current stage only in the editor, for debugging, so a
		// player keeps an answer that an ad unlocked.
#if UNITY_EDITOR
		ResetHintFlag();
#endif
		// Removed before it is added, so calling Init twice hooks the handler once; OnDestroy
		// unhooks it.
		AdInterstitial.OnMovieEvent -= MovieAdsEvents;
		AdInterstitial.OnMovieEvent += MovieAdsEvents;
	}

	void OnDestroy(){
		AdInterstitial.OnMovieEvent -= MovieAdsEvents;
	}

	/// <summary>
	/// UIにテキストをセット
	/// ローカライズ対応で、テキストCSVの内容を入力する。
	/// </summary>
	/// <param name="hint_text">Hint text.</param>
	/// <param name="answer_text">Answer text.</param>
	public void SetHintText(string hint_text, string answer_text){
		hint_text = LanguageHack.GetCNText(hint_text);
		answer_text = LanguageHack.GetCNText(answer_text);
		hint_label.text = hint_text;
		// ResizeHeight lets the hint label grow with long text instead of clipping it.
		hint_label.overflowMethod = UILabel.Overflow.ResizeHeight;
		answer_label.text = answer_text;
	}

	/// <summary>
	/// タブを変更する
	/// </summary>
	/// <param name="tabs">
	/// Tabs.
	/// hintの場合、ヒントタブ
	/// answerの場合、回答タブ
	/// </param>
	public void TabChange(string tabs){
		// ヒントタブの場合
		if(tabs == "hint"){
			hint_tab.SetActive(true);
			answer_tab.SetActive(false);

			hint_view.SetActive(true);
			answer_view.SetActive(false);
			movie_window.SetActive(false);
		}
		// 回答タブの場合
		else if(tabs == "answer"){
			hint_tab.SetActive(false);
			answer_tab.SetActive(true);

			// The answer shows only when the stored value is exactly "unlock"; a missing key falls
			// back to "lock" and shows the ad window.
			if(PlayerPrefs.GetString("Hint" + GameEngine.stage_num, "lock") == "unlock"){
				hint_view.SetActive(false);
				answer_view.SetActive(true);
				movie_window.SetActive(false);
			} else {
				hint_view.SetActive(false);
				answer_view.SetActive(false);
				movie_window.SetActive(true);
			}
			
		}
	}

	/// <summary>
	/// 解答を解放して表示する
	/// </summary>
	public void MovieAds(){
		// Unlocks straight away without checking for an ad, writing the same key that
		// MovieAdsEvents writes.
		PlayerPrefs.SetString("Hint" + GameEngine.stage_num, "unlock");
		hint_view.SetActive(false);
		answer_view.SetActive(true);
		movie_window.SetActive(false);

		StartCoroutine(LabelResize());
	}

	/// <summary>
	/// 動画広告のポップアップからキャンセルを選択。
	/// 動画広告は観せないように対応する
	/// </summary>
	public void MovieAdsCansel(){
		movie_window.SetActive(false);
		TabChange("hint");
	}
	
	/// <summary>
	/// デバッグ環境を作る為に、解答解放フラグをリセット
	/// </summary>
	void ResetHintFlag(){
		// Every pass writes the same key for the current stage, so the loop runs eight times with
		// the effect of one write.
		for(int i=0; i<8; i++){
			PlayerPrefs.SetString("Hint" + GameEngine.stage_num, "lock");
		}
	}

	/// <summary>
	/// AdInterstitialの動画広告イベント
	/// </summary>
	void MovieAdsEvents(string movietype, Ad.Extension.MovieState state, object log){
		// Any other ad state, such as a skip or failure, leaves the answer locked.
		if(state == Ad.Extension.MovieState.FINISH){
			// 動画広告の終了のときのみ解答のを表示する
			PlayerPrefs.SetString("Hint" + GameEngine.stage_num, "unlock");
			hint_view.SetActive(false);
			answer_view.SetActive(true);
			movie_window.SetActive(false);
		

			StartCoroutine(LabelResize());
		}
	}

	/// <summary>
	/// UILabelのリセット処理
	/// 当面回避策として、0.01秒後にリセットする
	/// </summary>
	/// <returns>The resize.</returns>
	IEnumerator LabelResize(){

		// The label is resized and the scroll view reset only after a short wait, as a stopgap, so
		// the layout settles first.
		yield return new WaitForSeconds(0.01f);

		answer_label.overflowMethod = UILabel.Overflow.ResizeHeight;
		answer_view.GetComponent<UIScrollView>().ResetPosition();
	}
}
