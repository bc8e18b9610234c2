/*
 * Animated rotation toggle: each Change_Rotation call advances roll_state through change_rotation,
 * wrapping at the end, and tweens target_object through its TweenRotation to the new angle.
 */
using UnityEngine;
using System.Collections;

public class ToggleRotation_Anime : MonoBehaviour
{
    //---------------------------------------------------------------

    public GameObject target_object;

    public int pre_roll_state;

    [SerializeField]
    Vector3[] change_rotation;

    public int roll_state { get; set; }

    //---------------------------------------------------------------

	public void Change_Rotation()
	{
        pre_roll_state = roll_state;
        if (roll_state == change_rotation.Length - 1)
        {
            roll_state = 0;
            // The wrap back to index 0 tweens from the object's current local angles rather than
            // from the last entry, so the tween starts where the object actually is.
            StartCoroutine(Rotate_Animation_zero());
        }
        else
        {
            roll_state += 1;
            StartCoroutine(Rotate_Animation());
        }
	}

    IEnumerator Rotate_Animation()
    {
        var  _tween = target_object.GetComponent<TweenRotation>();
        var _collider = target_object.GetComponent<Collider>();

        _tween.from = change_rotation[pre_roll_state];
        _tween.to = change_rotation[roll_state];
        _tween.ResetToBeginning();
        // The collider stays off for the tween's duration, so the object cannot be tapped again in
        // the middle of a rotation.
        _collider.enabled = false;
        _tween.PlayForward();

        yield return new WaitForSeconds(_tween.duration);

        _collider.enabled = true;

    }

    IEnumerator Rotate_Animation_zero()
    {
        var _tween = target_object.GetComponent<TweenRotation>();
        var _collider = target_object.GetComponent<Collider>();

        _tween.from = target_object.transform.localEulerAngles;
        _tween.to = change_rotation[0];
        _tween.ResetToBeginning();
        _collider.enabled = false;
        _tween.PlayForward();

        yield return new WaitForSeconds(_tween.duration);

        _collider.enabled = true;
    }
}
