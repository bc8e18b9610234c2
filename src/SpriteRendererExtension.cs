using UnityEngine;

public static class SpriteRendererExtension {

	/// <summary>
	/// Sets the alpha of the sprite's color, keeping its hue.
	/// </summary>
	public static void SetColor(this SpriteRenderer renderer, float alpha){
		Color color = renderer.color;
		color.a = alpha;
		renderer.color = color;
	}
}
