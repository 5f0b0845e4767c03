// Stand-in for the Unity engine, made for this project: an orthographic camera that maps
// between Screen pixels and the world. It renders nothing.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        /// <summary>
        /// Half the screen's height, in world units.
        /// </summary>
        public float orthographicSize { get; set; } = 5f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;

        /// <summary>
        /// The Camera on the object tagged "MainCamera".
        /// </summary>
        public static Camera main
        {
            get { return GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>(); }
        }

        /// <summary>
        /// A ray from the near plane along the camera's forward, through the screen point.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            float unit = orthographicSize / (Screen.height * 0.5f);
            var origin = transform.position
                + transform.rotation * Vector3.right * ((position.x - Screen.width * 0.5f) * unit)
                + transform.rotation * Vector3.up * ((position.y - Screen.height * 0.5f) * unit)
                + transform.rotation * Vector3.forward * nearClipPlane;
            return new Ray(origin, transform.rotation * Vector3.forward);
        }

        /// <summary>
        /// Screen pixels in x and y; z is the distance in front of the camera.
        /// </summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            var offset = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float pixels = Screen.height * 0.5f / orthographicSize;
            return new Vector3(Screen.width * 0.5f + offset.x * pixels, Screen.height * 0.5f + offset.y * pixels, offset.z);
        }
    }
}
