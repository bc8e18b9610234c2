/*
 * Two empty types: HintTextDL, a MonoBehaviour component, and plain class TextEvent.
 */
using UnityEngine;

namespace EscapeSystem
{
	public class HintTextDL : MonoBehaviour {
	}

	public class TextEvent {
	}
}
