/*
 * Shakes the object by looping a TweenPosition between its rest position and that position plus
 * shake_position for a given time. It then lets one last pass finish before the coroutine ends.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(TweenPosition))]
public class ShakeScreen : MonoBehaviour
{
    TweenPosition tween;
    Vector3 init_position;
    public Vector3 shake_position;

    public void Init()
    {
        if (GetComponent<TweenPosition>() == null)
        {
            gameObject.AddComponent<TweenPosition>();
        }
        tween = GetComponent<TweenPosition>();
        // The rest position is captured here, so every shake tweens from the position held when
        // Init ran.
        init_position = transform.localPosition;
    }

    void Start()
    {
        Init();
    }

    public IEnumerator ShakeStart(float time, float speed)
    {
        SetShakeTween(speed);

        tween.ResetToBeginning();
        tween.PlayForward();

        var counter = 0.0f;
        while (counter < time-0.001f)
        {
            counter += Time.deltaTime;
            yield return null;
        }

        // Switching the style to Once lets the current pass end and the tween disable itself,
        // which the loop below waits for.
        tween.style = UITweener.Style.Once;

        while (tween.enabled)
        {
            yield return null;
        }
    }

    void SetShakeTween(float set_speed)
    {
        tween.from = init_position;
        tween.to = init_position + shake_position;
        tween.duration = set_speed;
        tween.style = UITweener.Style.Loop;
    }
}
