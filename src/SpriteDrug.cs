/*
 * Scrolls the renderer's main texture vertically as the pointer is dragged, adding 0.0007 per
 * pixel of drag to the offset read at press time.
 */
using UnityEngine;

public class SpriteDrug : MonoBehaviour
{
    private Vector3 screenPoint;
    private Vector3 offset;
    Vector3 pressPoint;
    Vector2 pressOffset;
    void OnMouseDown()
    {
        pressPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        pressOffset = GetComponent<Renderer>().sharedMaterial.GetTextureOffset("_MainTex");
        Debug.Log(pressOffset);
    }

    void OnMouseDrag()
    {
        Vector3 currentScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);

        // Mathf.Repeat wraps the offset into [0,1), so the texture scrolls endlessly; dragging
        // down 100 pixels from 0.95 gives 1.02, which wraps to 0.02.
        float y_offset = Mathf.Repeat(pressOffset.y + ((pressPoint.y - currentScreenPoint.y) * 0.0007f), 1.0f);

        Vector2 offset = new Vector2(0, y_offset);

        GetComponent<Renderer>().sharedMaterial.SetTextureOffset("_MainTex", offset);
    }
}
