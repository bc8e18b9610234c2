/*
 * Another memberless MonoBehaviour; attached, it gives an object no behaviour.
 */
using UnityEngine;

public class UI_Character : MonoBehaviour {
}
