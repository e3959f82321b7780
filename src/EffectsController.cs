/*
 * Removes the object it sits on time seconds after it starts, 2.5 by default.
 */
using UnityEngine;

public class EffectsController : MonoBehaviour
{
    public float time = 2.5f;
    void Start()
    {
        Destroy(gameObject, time);
    }
}
