/*
 * Counts device shakes from the accelerometer and invokes shake_event once when shake_max shakes
 * have been counted.
 */
using UnityEngine;
using UnityEngine.Events;

public class Shake : MonoBehaviour
{
    float katamuki_x;
    float katamuki_y;
    int shake_cnt = 0;
    bool shake_check = false;
    bool shake_clear = false;

    public float sensitivity;
    public int shake_max;

    [SerializeField]
    UnityEvent shake_event;

    void Update()
    {
        if (!shake_clear)
        {
            katamuki_x = Input.acceleration.x;
            katamuki_y = Input.acceleration.x;
           
            // 加速度の値を調べる
            if (sensitivity < katamuki_x)
            {
                // One shake is a swing above +sensitivity followed by a swing below -sensitivity;
                // shake_check remembers the first half, so staying on one side does not count.
                shake_check = true;
            }
            else if (sensitivity * -1 > katamuki_x && shake_check)
            {
                shake_cnt++;
                shake_check = false;
            }
            
            // 指定回数振られたらイベント実行
            if (shake_cnt >= shake_max)
            {
                shake_clear = true;

                shake_event.Invoke();
            }
        }
    }
}
