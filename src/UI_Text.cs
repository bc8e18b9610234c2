using UnityEngine;

/// <summary>
/// The text window: the label that shows the text, and the tag of the gimmick the text starts.
/// </summary>
public class UI_Text : MonoBehaviour {
	public UILabel label;

	public string text_gimmic { get; set; }
}
