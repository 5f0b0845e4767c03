/*
 * Keeps the shared IsTruePause flag each frame. The P key, or a new touch landing on the object
 * named Pause, toggles the flag, and Drop.IsTrueDrop forces it on. The PauseMenu position and the
 * button material are then set to match.
 */
using UnityEngine;

public class Pause : MonoBehaviour
{
    private static string _nameObject;

    public static bool IsTruePause;

    public GameObject Button;

    public Material PauseMat;
    public Material PlayMat;

    // Update is called once per frame
    void Update () 
    {
        if (Input.GetKeyUp("p"))
        {
            IsTruePause = !(IsTruePause);
        }

        // Cleared each frame so one touch toggles only once. The last began touch that hits any
        // collider decides the name. If P and a Pause touch land in the same frame, the two
        // toggles cancel.
        _nameObject = null;

        for (var i = 0; i < Input.touchCount; i++)
        {
            Touch touch = Input.GetTouch(i);


            if (touch.phase != TouchPhase.Began)
            {
                continue;
            }

            Ray myRay = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
            RaycastHit hitInfo;

            if (!Physics.Raycast(myRay, out hitInfo, Mathf.Infinity))
            {
                continue;
            }
            _nameObject = hitInfo.transform.gameObject.name;
        }


        if (_nameObject == "Pause")
        {
            IsTruePause = !(IsTruePause);
        }

        if (Drop.IsTrueDrop)
        { 
            IsTruePause = true;
        }



       GameObject.Find("PauseMenu").transform.localPosition =
            !(IsTruePause) ? new Vector3(7.53f, 4.16f, 47.11f) : new Vector3(7.53f, 4.16f, 0.25f);

		Button.GetComponent<Renderer>().material = !(IsTruePause) ? PauseMat : PlayMat;
	}
}
