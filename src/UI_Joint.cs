/*
 * Shows the current stage number's ones digit as a sprite; for stage 12, digit_01 is 2 and the
 * sprite becomes "stage_number_02".
 */
using UnityEngine;


/// <summary>
/// ステージ番号の表示を管理
/// </summary>
public class UI_Joint : MonoBehaviour {
	public GameObject obj;
	public UISprite st_num_01;
	public UISprite st_num_10;

	public void Init(){
		int digit_10 = GameEngine.stage_num / 10 % 10;
		int digit_01 = GameEngine.stage_num / 1 % 10;

		st_num_01.spriteName = "stage_number_0" + digit_01;
	}
}
