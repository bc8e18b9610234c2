// Stand-ins for NGUI's widgets: sprites with a name and color, labels with text, anchors and a
// scroll view. Nothing is drawn.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
}

public class UISprite : UIWidget
{
	public string spriteName;
}

public class UI2DSprite : UIWidget
{
	public class AnchorPoint
	{
		public int absolute;
	}

	public readonly AnchorPoint topAnchor = new AnchorPoint();
	public readonly AnchorPoint bottomAnchor = new AnchorPoint();
}

public class UILabel : UIWidget
{
	public enum Overflow { ShrinkContent, ClampContent, ResizeFreely, ResizeHeight }

	public string text;
	public Overflow overflowMethod;
}

public class UIScrollView : MonoBehaviour
{
	/// <summary>Nothing scrolls here, so there is no position to put back.</summary>
	public void ResetPosition()
	{
	}
}
