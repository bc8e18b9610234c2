using System;
using UnityEngine;

/// <summary>
/// Drag puzzle: while the pointer holds one of the pieces, that piece follows the pointer.
/// The input is right when every answer position holds a piece.
/// </summary>
public class Gimmic_DragObject : Quest_Keyboard {

	public GameObject[] pieces;
	public Transform[] answer_positions;

	const float hold_range = 0.5f;
	GameObject hold;

	void Update(){
		if(Input.GetMouseButtonDown(0)){
			RaycastHit hit;
			hold = null;
			if(Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit)){
				hold = Array.Find(pieces, piece => piece == hit.transform.gameObject);
			}
		}
		if(hold != null && Input.GetMouseButton(0)){
			hold.transform.position = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		} else {
			hold = null;
		}
	}

	public virtual void InputCheck(){
		if(Placed()){
			clear.Invoke();
		} else {
			ng.Invoke();
		}
	}

	protected bool Placed(){
		foreach(Transform answer in answer_positions){
			if(!Array.Exists(pieces, piece => Vector3.Distance(piece.transform.position, answer.position) < hold_range)){
				return false;
			}
		}
		return true;
	}
}
