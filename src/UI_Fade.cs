/*
 * Wraps the ImageFade on obj with an input blocker, enabling the Collider2D on the same object
 * while a fade runs. FadeIn unblocks input once done and FadeOut leaves it blocked, and Init must
 * run first because it fetches both components and activates obj.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// フェードのUIを管理
/// </summary>
public class UI_Fade : MonoBehaviour {
	public GameObject obj;

	public ImageFade i_fade { get; set; }
	public Collider2D col2d { get; set; }

	public void Init(){
		obj.SetActive(true);
		i_fade = obj.GetComponent<ImageFade>();
		col2d = obj.GetComponent<Collider2D>();
	}

	/// <summary>
	/// フェードイン　実行中は入力を遮断する
	/// </summary>
	public IEnumerator FadeIn(float time){
		col2d.enabled = true;
		yield return StartCoroutine(i_fade.FadeStart(time));
		col2d.enabled = false;
	}

	/// <summary>
	/// フェードアウト　終了後も入力を遮断したままにする
	/// </summary>
	public IEnumerator FadeOut(float time){
		col2d.enabled = true;
		yield return StartCoroutine(i_fade.FadeReverse(time));
	}

	/// <summary>
	/// フェードイメージを初期状態へリセット
	/// </summary>
	public void FadeReset(){
		i_fade.FadeReset();
	}
}
