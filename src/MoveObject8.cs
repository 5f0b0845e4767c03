/*
 * Moves one obstacle along its local x each unpaused physics step, by its band speed plus
 * MovePlayer.SpeedPlay. It destroys itself on touching any object whose tag contains the substring
 * "car", such as "car" or "deleteCar".
 */
using UnityEngine;

public class MoveObject8 : MonoBehaviour
{
    private const float Dist = 10;
    private bool _triggerFixUp;
    private float _speedBand = -0.3f;
    private void FixedUpdate()
    {
        if (Pause.IsTruePause)
        {
            return;
        }
        // Alternates -0.0001 and +0.0001 on local y, so each pair of steps nets zero vertical
        // movement.
        gameObject.transform.Translate(Vector3.up * (!(_triggerFixUp) ? -0.0001f : 0.0001f));
        _triggerFixUp = !(_triggerFixUp);

        // At SpeedPlay 0.14 the step is -0.3 + 0.14 = -0.16 per physics step.
        gameObject.transform.Translate(_speedBand + MovePlayer.SpeedPlay, 0f, 0f);

        var myRay = new Ray(transform.position + Vector3.up * 1, Vector3.left);
        RaycastHit hitInfo;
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
