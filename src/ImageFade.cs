/*
 * Fades a sprite between two inspector colors with an NGUI TweenColor on the same object, for
 * whichever of a SpriteRenderer, UISprite or UI2DSprite Awake finds first. FadeStart plays
 * start_color to end_color and FadeReverse plays the reverse, both through SetFadeTween, while
 * FadeReset sets the found renderer back to white.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// フェードイン
/// 真っ黒な画像をフェードアウト
/// Imageコンポーネントがついているオブジェクトにアタッチする。
/// </summary>
[RequireComponent(typeof(TweenColor))]
public class ImageFade : MonoBehaviour {

	SpriteRenderer uni_sprite;
	UISprite ngui_sprite;
	UI2DSprite ngui_2dsprite;
	TweenColor tween;

	public Color start_color;
	public Color end_color;
	
	void Awake(){
		
		if(GetComponent<TweenColor>() == null){
			gameObject.AddComponent<TweenColor>();
		}

		tween = GetComponent<TweenColor>();
		// Only the first renderer type found is cached, so FadeReset has to check the types in
		// this same order to reach a field that was set.
		if(GetComponent<SpriteRenderer>() != null){
			uni_sprite = GetComponent<SpriteRenderer>();
		} else if(GetComponent<UISprite>() != null){
			ngui_sprite = GetComponent<UISprite>();
		} else if(GetComponent<UI2DSprite>() != null){
			ngui_2dsprite = GetComponent<UI2DSprite>();
		}
	}

	/// <summary>
	/// フェードを実行
	/// </summary>
	public IEnumerator FadeStart(float time){
		SetFadeTween(start_color, end_color, time);
		
		// Rewinding before PlayForward makes every call replay from its from color, even after an
		// earlier fade has finished.
		tween.ResetToBeginning();
		tween.PlayForward();
		// The wait equals the tween duration, so a caller yielding on this coroutine resumes when
		// the fade ends.
		yield return new WaitForSeconds(time);
	}
	
	/// <summary>
	/// 逆向きにフェードを実行
	/// </summary>
	public IEnumerator FadeReverse(float time){
		SetFadeTween(end_color, start_color, time);
		
		tween.ResetToBeginning();
		tween.PlayForward();
		yield return new WaitForSeconds(time);
	}
	
	/// <summary>
	/// フェードイメージを初期状態へリセット
	/// </summary>
	public void FadeReset(){
		
		if(GetComponent<SpriteRenderer>() != null){
			uni_sprite.color = Color.white;
		} else if(GetComponent<UISprite>() != null){
			ngui_sprite.color = Color.white;
		} else if(GetComponent<UI2DSprite>() != null){
			ngui_2dsprite.color = Color.white;
		}
	}
	
	/// <summary>
	/// フェードアウト用要素をセットする
	/// </summary>
	void SetFadeTween(Color f, Color t, float set_time){
		// 透明化時間をセットする
		tween.from = f;
		tween.to = t;
		tween.duration = set_time;
	}
}
