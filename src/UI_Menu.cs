using UnityEngine;

/// <summary>
/// The menu; hidden until opened.
/// </summary>
public class UI_Menu : MonoBehaviour {
	public GameObject obj;

	public void Init(){
		obj.SetActive(false);
	}
}
