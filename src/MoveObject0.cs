/*
 * Moves one obstacle along its local x each unpaused physics step, by its band speed plus
 * MovePlayer.SpeedPlay. It destroys itself on touching any object whose tag contains the substring
 * "car", such as "car" or "deleteCar".
 */
using UnityEngine;

public class MoveObject0 : MonoBehaviour
{
    private const float Dist = 10;
    private bool _triggerFixUp;
    private float _speedBand = -0.5f;

    private void FixedUpdate()
    {
        if (Pause.IsTruePause)
        {
            return;
        }
        gameObject.transform.Translate(Vector3.up*(!(_triggerFixUp) ? -0.0001f : 0.0001f));
       _triggerFixUp = !(_triggerFixUp);

        gameObject.transform.Translate(_speedBand + MovePlayer.SpeedPlay, 0, 0);

        var myRay = new Ray(transform.position + Vector3.up*1, Vector3.left);
        RaycastHit hitInfo;
        // A collider tagged exactly "car" within 10 units along world -x, cast from one unit above
        // the pivot, sets the band to -0.3 for good. At SpeedPlay 0.14 the step goes from -0.36 to
        // -0.16.
        if (Physics.Raycast(myRay, out hitInfo, Dist))
        {
            if (hitInfo.collider.tag == "car")
            {
                if (hitInfo.distance < Dist)
                {
                    _speedBand = -0.3f;
                }
            }
        }
    }

    private void OnCollisionEnter(Collision myCollision)
    {
        if (myCollision.gameObject.tag.Contains("deleteCar") || myCollision.gameObject.tag.Contains("car"))
        {
            Destroy(gameObject);
        }
    }
}
