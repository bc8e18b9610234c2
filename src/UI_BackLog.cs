/*
 * A component type with no members, adding nothing beyond MonoBehaviour.
 */
using UnityEngine;

public class UI_BackLog : MonoBehaviour {
}
