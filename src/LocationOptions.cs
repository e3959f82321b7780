/*
 * Per-location settings; LocationController reads availableConnectLocations as GROUP:min:max
 * entries to choose what follows.
 */
using UnityEngine;

public class LocationOptions : MonoBehaviour
{
    public bool isReverseAvailable;
    public float[] availableGenX;
    public string[] availableConnectLocations;
}
