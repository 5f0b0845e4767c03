/*
 * Stops the device screen from dimming or sleeping, set once at Start.
 */
using UnityEngine;

public class NoSleep : MonoBehaviour
{
    void Start()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }
}
