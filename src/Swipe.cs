/*
 * Records the world-space pointer position when this object is pressed and when the pointer leaves
 * it, and clears both on release.
 */
using UnityEngine;

public class Swipe : MonoBehaviour
{
    Vector3 start_pos, end_pos;
   
    void OnMouseDown()
    {
        start_pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);    
    }

    void OnMouseUp()
    {
        start_pos = new Vector3(0, 0, 0);
        end_pos = new Vector3(0, 0, 0);
    }

    void OnMouseExit()
    {
        end_pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
    }
}
