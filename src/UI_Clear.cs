/*
 * Plays the stage-clear sequence and hides the clear UI again, all as coroutines driven by NGUI
 * tweens on inspector objects. ClearShow activates obj, fades in the base, moves the orb, fades in
 * the clear button, starts the firefly tweens and only then enables the button's collider.
 * ClearHide_A fades the button out and ClearHide_B waits briefly, and each then deactivates obj.
 */
using System.Collections;
using UnityEngine;
using EscapeSystem;

/// <summary>
/// クリア演出、クリアUIを管理
/// </summary>
public class UI_Clear : MonoBehaviour {

	public GameObject obj;

	public GameObject bases;
	public GameObject btn_clear;
	public GameObject orb;
	public TweenAlpha[] clear_firefly;

	/// <summary>
	/// クリア演出
	/// </summary>
	public IEnumerator ClearShow(float time = -1){
		
		var clear_base = bases.GetComponent<TweenAlpha>();
		var clear_tween = btn_clear.GetComponent<TweenAlpha>();
		var clear_orb = orb.GetComponent<TweenPosition>();

		obj.SetActive(true);
		clear_base.PlayForward();
		yield return new WaitForSeconds(clear_base.duration);
		AudioController.Play("btn_clear");

		clear_orb.PlayForward();
		yield return new WaitForSeconds(0.8f);
		
		clear_tween.PlayForward();
		// This wait reuses the base tween's duration, not the button tween's own.
		yield return new WaitForSeconds(clear_base.duration);

		for (int i = 0; i < clear_firefly.Length; i++) {
			clear_firefly [i].PlayForward ();
		}

		// Enabling the collider last means taps reach the button only after the whole sequence has
		// run.
		btn_clear.GetComponent<Collider2D>().enabled = true;
	}

	/// <summary>
	/// クリアボタンの非表示　フェード演出
	/// </summary>
	/// <param name="time">Time.</param>
	public IEnumerator ClearHide_A(float time = -1){

		float min = PlayerPrefs.GetFloat("fade_min", 1.4f);
		float max = PlayerPrefs.GetFloat("fade_max", 2.0f);

		// -1 picks a random length between the stored fade_min and fade_max, 1.4 to 2.0 seconds by
		// default; the duration is set in both branches so the wait below matches the fade.
		if(time == -1){
			time = Random.Range(min, max);
			btn_clear.GetComponent<TweenAlpha>().duration = time;
		} else {
			btn_clear.GetComponent<TweenAlpha>().duration = time;
		}
		btn_clear.GetComponent<TweenAlpha>().from = 1;
		btn_clear.GetComponent<TweenAlpha>().to = 0;
		
		btn_clear.GetComponent<TweenAlpha>().ResetToBeginning();
		btn_clear.GetComponent<TweenAlpha>().PlayForward();
		yield return new WaitForSeconds(time);

		obj.SetActive(false);
	}

	/// <summary>
	/// 茶封筒の非表示　フェードアウト演出
	/// </summary>
	/// <param name="time">Time.</param>
	public IEnumerator ClearHide_B(float time = -1){

		float min = PlayerPrefs.GetFloat("wait_min", 0.2f);
		float max = PlayerPrefs.GetFloat("wait_max", 0.4f);

		// ステージに入る前に待つ待機時間
		if(time == -1){
			time = Random.Range(min, max);
		}
		yield return new WaitForSeconds(time);

		// Rewinding the base tween lets the next ClearShow fade it in again from the start.
		bases.GetComponent<TweenAlpha>().ResetToBeginning();
		obj.SetActive(false);
	}
}
