/*
 * Sets the static IsTrueTerrain flag when this object collides with anything whose tag contains
 * "control1".
 */
using UnityEngine;

public class TrueTerrain : MonoBehaviour
{
    public static bool IsTrueTerrain;

    private void OnCollisionEnter(Collision myCollision)
    {
        if (myCollision.gameObject.tag.Contains("control1"))
        {
            IsTrueTerrain = true;
        }
    }
}
