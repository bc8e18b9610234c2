using UnityEngine;

public class SpriteDrug : MonoBehaviour
{
    private Vector3 screenPoint;
    private Vector3 offset;
    Vector3 test;
    Vector2 test2;
    void OnMouseDown()
    {
        test = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        test2 = GetComponent<Renderer>().sharedMaterial.GetTextureOffset("_MainTex");
        Debug.Log(test2);
    }

    void OnMouseDrag()
    {
        Vector3 currentScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);

        // Scrolls the texture vertically by 0.0007 per pixel dragged, wrapped into 0..1. For
        // example, a 500 px drag down adds 0.35. This writes the shared material, so every
        // renderer using it scrolls.
        float y_offset = Mathf.Repeat(test2.y + ((test.y - currentScreenPoint.y) * 0.0007f), 1.0f);

        Vector2 offset = new Vector2(0, y_offset);

        GetComponent<Renderer>().sharedMaterial.SetTextureOffset("_MainTex", offset);
    }
}
