/*
 * Cycles target_object, or this object when none is set, through the change_rotation angles, one
 * step per call.
 */
using UnityEngine;

public class ToggleRotation : MonoBehaviour
{
    public GameObject target_object;

    [SerializeField]
    Vector3[] change_rotation;

    public int roll_state { get; set; }

    //---------------------------------------------------------------

	public void Change_Rotation()
	{     
        // The first call moves to index 1, not 0, and after the last index the state wraps to 0;
        // with three angles the states go 1, 2, 0, 1.
        if (roll_state == change_rotation.Length - 1)
        {
            roll_state = 0;
        }
        else
        {
            roll_state += 1;
        }

        if (target_object == null)
        {
            transform.localEulerAngles = change_rotation[roll_state];
        }
        else
        {
            target_object.transform.localEulerAngles = change_rotation[roll_state];
        }
	}
}
