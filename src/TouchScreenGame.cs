/*
 * Each physics step sets at most one of two static throttle flags, read by MovePlayer, from
 * touches on the SpeedUp or SpeedDown objects.
 */
using UnityEngine;

public class TouchScreenGame : MonoBehaviour
{
    private static string _nameObject;
    public static bool IsTrueSpeedDown;
    public static bool IsTrueSpeedUp;

    private void FixedUpdate()
    {
        // Cleared every step, so the flags stay true only while a finger keeps touching the
        // button.
        _nameObject = null;
        IsTrueSpeedDown = false;
        IsTrueSpeedUp = false;

        for (var i = 0; i < Input.touchCount; i++)
        {
            Touch touch = Input.GetTouch(i);

            // Began, Moved and Stationary touches count, while ended or cancelled ones are
            // skipped. The last counted touch that hits any collider decides, so a later finger on
            // another object leaves both flags false.
            if(touch.phase != TouchPhase.Stationary)
            {
                if (touch.phase != TouchPhase.Moved)
                {
                    if (touch.phase != TouchPhase.Began)
                    {
                        continue;
                    }
                }
            }

            Ray myRay = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
            RaycastHit hitInfo;

            if (!Physics.Raycast(myRay, out hitInfo, Mathf.Infinity))
            {
                continue;
            }
            _nameObject = hitInfo.transform.gameObject.name;
        }

        switch (_nameObject)
        {
            case "SpeedDown":
                IsTrueSpeedDown = true;
                IsTrueSpeedUp = false;
                break;
            case "SpeedUp":
                IsTrueSpeedUp = true;
                IsTrueSpeedDown = false;
                break;
        }
    }
}
