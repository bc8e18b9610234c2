// Stand-ins for NGUI's tweens: each really moves its object's alpha, color, position, rotation or
// scale from `from` to `to` over `duration`, driven by the player loop. A tween starts idle.
using System;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public enum Style { Once, Loop }

	public Style style = Style.Once;
	public float duration = 1f;

	float factor;
	float direction = 1;

	protected UITweener()
	{
		enabled = false;
	}

	public void PlayForward()
	{
		direction = 1;
		enabled = true;
	}

	public void PlayReverse()
	{
		direction = -1;
		enabled = true;
	}

	/// <summary>Puts the tween back where its present direction starts.</summary>
	public void ResetToBeginning()
	{
		factor = direction > 0 ? 0 : 1;
		Sample(factor);
	}

	void Update()
	{
		factor += direction * (duration > 0 ? Time.deltaTime / duration : 1);
		if (style == Style.Loop) {
			factor = Mathf.Repeat(factor, 1f);
		} else if (factor >= 1 || factor <= 0) {
			factor = Mathf.Clamp01(factor);
			enabled = false;
		}
		Sample(factor);
	}

	protected abstract void Sample(float f);

	/// <summary>Changes the color of the object's widget and sprite, where it has them.</summary>
	protected void Paint(Func<Color, Color> change)
	{
		var widget = gameObject.Existing(typeof(UIWidget)) as UIWidget;
		var sprite = gameObject.Existing(typeof(SpriteRenderer)) as SpriteRenderer;
		if (widget != null) {
			widget.color = change(widget.color);
		}
		if (sprite != null) {
			sprite.color = change(sprite.color);
		}
	}
}

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	protected override void Sample(float f)
	{
		float value = Mathf.Lerp(from, to, f);
		Paint(color => new Color(color.r, color.g, color.b, value));
	}
}

public class TweenColor : UITweener
{
	public Color from = Color.white;
	public Color to = Color.white;

	protected override void Sample(float f)
	{
		Color value = Color.Lerp(from, to, f);
		Paint(color => value);
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void Sample(float f)
	{
		transform.localPosition = Vector3.Lerp(from, to, f);
	}
}

public class TweenRotation : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void Sample(float f)
	{
		transform.localEulerAngles = Vector3.Lerp(from, to, f);
	}
}

public class TweenScale : UITweener
{
	public Vector3 from = new Vector3(1, 1, 1);
	public Vector3 to = new Vector3(1, 1, 1);

	protected override void Sample(float f)
	{
		transform.localScale = Vector3.Lerp(from, to, f);
	}
}
