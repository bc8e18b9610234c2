using UnityEngine;

/// <summary>
/// Shows one sprite of a list on this object's SpriteRenderer.
/// </summary>
[RequireComponent(typeof(SpriteRenderer))]
public class SpriteController : MonoBehaviour {

	public Sprite[] sprites;
	int now_num;

	public void ChangeNum(int num){
		now_num = num;
		GetComponent<SpriteRenderer>().sprite = sprites[num];
	}

	public int GetNowSpriteNum(){
		return now_num;
	}
}
