/*
 * Fades a sprite and its linked dummy sprites while the user drags across it. The drag offset from
 * the press point picks a direction, and each drag frame pulls the alpha toward zero.
 */
using UnityEngine;

public class Scrub : MonoBehaviour
{
    public SpriteRenderer[] dummys;
    Vector3 start_pos;
    Vector3 direction_pos;

    void OnMouseDown()
    {
        start_pos = Input.mousePosition;
    }

    void OnMouseDrag()
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;

        if (Physics.Raycast(ray, out hit, Mathf.Infinity))
        {
            // The drag counts only while the ray under the pointer hits a collider tagged Touch.
            if (hit.collider.tag == "Touch")
            {
                direction_pos = Input.mousePosition - start_pos;
                ScrubAction();
            }
        }
    }

   void ScrubAction() 
   { 
        var render = GetComponent<SpriteRenderer>();
        // Drags within 50 pixels of the press point do nothing, and horizontal movement is checked
        // before vertical. The step fraction is 0.0005 per pixel, so at x = 200 each frame moves
        // alpha 10% of the way to zero, e.g. from 1.0 to 0.9, and alpha never rises.
        if (direction_pos.x > 50.0f)
        {
            var alpha = Mathf.Lerp(render.color.a, 0, direction_pos.x * 0.0005f);
            render.SetColor(alpha);
            foreach (var dummy in dummys)
            {
                dummy.SetColor(alpha);
            }
        }
        else if (direction_pos.x < -50.0f)
        {
            var alpha = Mathf.Lerp(render.color.a, 0, direction_pos.x * -0.0005f);
            render.SetColor(alpha);
            foreach (var dummy in dummys)
            {
                dummy.SetColor(alpha);
            }
        }
        else if (direction_pos.y > 50.0f)
        {
            var alpha = Mathf.Lerp(render.color.a, 0, direction_pos.y * 0.0005f);
            render.SetColor(alpha);
            foreach (var dummy in dummys)
            {
                dummy.SetColor(alpha);
            }
        }
        else if (direction_pos.y < -50.0f)
        {
            var alpha = Mathf.Lerp(render.color.a, 0, direction_pos.y * -0.0005f);
            render.SetColor(alpha);
            foreach (var dummy in dummys)
            {
                dummy.SetColor(alpha);
            }
        }
    }
}
