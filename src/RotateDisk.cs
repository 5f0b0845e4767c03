/*
 * Spins this object about its local z by SpeedPlay·-35.5 degrees per physics step, about -5
 * degrees at 0.14.
 */
using UnityEngine;

public class RotateDisk : MonoBehaviour
{
    private void FixedUpdate()
    {
        gameObject.transform.Rotate(0f, 0f, MovePlayer.SpeedPlay*-35.5f);
    }
}
