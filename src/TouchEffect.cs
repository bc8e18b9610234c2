/*
 * On each left click or touch, moves the effect object to the pointer's world position through the
 * given camera and restarts its particles.
 */
using UnityEngine;

public class TouchEffect : MonoBehaviour
{
    public Camera camera;
    public GameObject effect;

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            effect.transform.position = camera.ScreenToWorldPoint(Input.mousePosition);
            EffectParticle();
        }
    }

    void EffectParticle()
    {
        // Clearing before Play drops any particles still alive, so each tap starts the effect
        // fresh.
        effect.GetComponent<ParticleSystem>().Clear();
        effect.GetComponent<ParticleSystem>().Play();
    }
}
