/*
 * Holds inspector references to the UI panels, and InitUI initialises the toolbar, menu,
 * stage-number, hint and fade panels, skipping any left unassigned.
 */
using UnityEngine;

using ActTransmission;
using EscapeSystem;

/// <summary>
/// UIを管理するクラス
/// </summary>
public class UIManager : MonoBehaviour {

	public UI_Toolbar tool;

	public UI_Menu menu;

	public UI_Joint joint;

	public UI_Hint hint;

	public UI_Clear clear;

	public UI_Text text;

	public UI_Character chara;

	public UI_Fade fade;

	public UI_BackLog log;

	public HintTextDL text_dl;
	private TextEvent text_event;
	
	/// <summary>
	/// The clear, text, character and log panels are held here but not initialised by this call.
	/// </summary>
	public void InitUI(){
		if(tool != null){
            tool.Init();
        }
		if(menu != null){
            menu.Init();
        }
		if(joint != null){
			joint.Init();
		}
		if(hint != null){
			hint.Init();
		}
		if(fade != null){
            fade.Init();
        }
	}
}
