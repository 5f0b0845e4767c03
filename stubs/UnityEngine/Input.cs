// Stand-in for the Unity engine, made for this project: the device's input, as the host sets it
// for the current frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary
    }

    public struct Touch
    {
        public TouchPhase phase { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
    }

    public static class Input
    {
        private static Touch[] _touches = new Touch[0];
        private static HashSet<string> _keys = new HashSet<string>();
        private static HashSet<string> _keysBefore = new HashSet<string>();

        /// <summary>
        /// The device's tilt; x is sideways.
        /// </summary>
        public static Vector3 acceleration { get; set; }

        public static int touchCount { get { return _touches.Length; } }

        public static Touch GetTouch(int index)
        {
            return _touches[index];
        }

        public static bool GetKey(string name)
        {
            return _keys.Contains(name);
        }

        /// <summary>
        /// True on the frame the key is released.
        /// </summary>
        public static bool GetKeyUp(string name)
        {
            return _keysBefore.Contains(name) && !_keys.Contains(name);
        }

        /// <summary>
        /// The host's part: the touches and held keys of the next frame.
        /// </summary>
        public static void SetFrame(Touch[] touches, params string[] heldKeys)
        {
            _touches = touches;
            _keysBefore = _keys;
            _keys = new HashSet<string>(heldKeys);
        }
    }
}
