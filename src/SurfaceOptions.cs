/*
 * Per-surface values that SurfaceEffects hands to the vehicle, plus its effect prefabs.
 */
using UnityEngine;

public class SurfaceOptions : MonoBehaviour
{
    public GameObject surfaceEffect;
    public GameObject surfaceCriticalEffect;
    public float force;
    public float handleDifficult = 1.5f;
}
