// Stand-in for the Unity engine, made for this project: the running scene, the scenes the host
// registers, and the frame loop that sends the scripts their messages. One fixed step a frame.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        private static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        private static readonly Dictionary<(Type, string), MethodInfo> Messages = new Dictionary<(Type, string), MethodInfo>();
        private static HashSet<(BoxCollider, BoxCollider)> _touching = new HashSet<(BoxCollider, BoxCollider)>();

        /// <summary>
        /// The objects of the running scene, in the order they were made.
        /// </summary>
        public static readonly List<GameObject> Objects = new List<GameObject>();

        internal static string PendingLevel;

        public static bool HasQuit { get; internal set; }

        /// <summary>
        /// The host's part: the code that builds a scene's objects, under the scene's name.
        /// </summary>
        public static void AddScene(string name, Action build)
        {
            Scenes[name] = build;
        }

        /// <summary>
        /// Takes a template out of the running scene, so that scripts can hand it to Instantiate.
        /// </summary>
        public static GameObject Prefab(GameObject template)
        {
            Objects.Remove(template);
            foreach (var child in template.transform.Children)
            {
                Prefab(child.gameObject);
            }
            return template;
        }

        /// <summary>
        /// Replaces the running scene's objects with the named scene's; static fields keep their
        /// values. A name with no scene is reported and changes nothing.
        /// </summary>
        public static void LoadLevel(string name)
        {
            if (!Scenes.TryGetValue(name, out var build))
            {
                Debug.Log("Level '" + name + "' can't be loaded: no scene is registered under that name.");
                return;
            }
            foreach (var o in Objects)
            {
                o.Destroyed = true;
            }
            Objects.Clear();
            _touching.Clear();
            HasQuit = false;
            Application.loadedLevelName = name;
            build();
        }

        /// <summary>
        /// One frame: Awake for new scripts, Start, FixedUpdate, collisions, OnMouseDown, Update,
        /// then a pending level load. True when a level was loaded.
        /// </summary>
        public static bool Frame()
        {
            var scripts = new List<MonoBehaviour>();
            foreach (var o in Objects)
            {
                foreach (var component in o.Components)
                {
                    if (component is MonoBehaviour script)
                    {
                        scripts.Add(script);
                    }
                }
            }
            foreach (var script in scripts)
            {
                if (!script.Awoken)
                {
                    script.Awoken = true;
                    Send(script, "Awake");
                }
            }
            foreach (var script in scripts)
            {
                if (!script.Started && !script.gameObject.Destroyed)
                {
                    script.Started = true;
                    Send(script, "Start");
                }
            }
            SendAll(scripts, "FixedUpdate");
            Collide();
            MouseDown();
            SendAll(scripts, "Update");
            if (PendingLevel == null)
            {
                return false;
            }
            var level = PendingLevel;
            PendingLevel = null;
            LoadLevel(level);
            return true;
        }

        private static void SendAll(List<MonoBehaviour> scripts, string message)
        {
            foreach (var script in scripts)
            {
                if (!script.gameObject.Destroyed)
                {
                    Send(script, message);
                }
            }
        }

        private static void SendAll(GameObject target, string message, params object[] args)
        {
            foreach (var component in target.Components.ToArray())
            {
                if (component is MonoBehaviour script)
                {
                    Send(script, message, args);
                }
            }
        }

        /// <summary>
        /// Calls the script's method of that name, private or not, as the engine does. An
        /// exception goes to the log and the frame goes on.
        /// </summary>
        private static void Send(MonoBehaviour script, string message, params object[] args)
        {
            var key = (script.GetType(), message);
            if (!Messages.TryGetValue(key, out var method))
            {
                method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                Messages[key] = method;
            }
            try
            {
                method?.Invoke(script, args.Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException);
            }
        }

        /// <summary>
        /// Every pair of boxes that has begun to overlap since the last step gets OnCollisionEnter
        /// on the scripts of both objects.
        /// </summary>
        private static void Collide()
        {
            var boxes = Physics.Boxes();
            var touching = new HashSet<(BoxCollider, BoxCollider)>();
            var entered = new List<(BoxCollider, BoxCollider)>();
            for (int i = 0; i < boxes.Count; i++)
            {
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    if (boxes[i].Overlaps(boxes[j]))
                    {
                        var pair = (boxes[i], boxes[j]);
                        touching.Add(pair);
                        if (!_touching.Contains(pair))
                        {
                            entered.Add(pair);
                        }
                    }
                }
            }
            _touching = touching;
            foreach (var (a, b) in entered)
            {
                SendAll(a.gameObject, "OnCollisionEnter", new Collision { gameObject = b.gameObject });
                SendAll(b.gameObject, "OnCollisionEnter", new Collision { gameObject = a.gameObject });
            }
        }

        /// <summary>
        /// The engine's mouse from touches: OnMouseDown on the object under a touch that began
        /// this frame, as far as the camera's far plane.
        /// </summary>
        private static void MouseDown()
        {
            var camera = Camera.main;
            for (int i = 0; i < Input.touchCount && camera != null; i++)
            {
                if (Input.GetTouch(i).phase == TouchPhase.Began
                    && Physics.Raycast(camera.ScreenPointToRay(Input.GetTouch(i).position), out var hit, camera.farClipPlane - camera.nearClipPlane))
                {
                    SendAll(hit.collider.gameObject, "OnMouseDown");
                }
            }
        }
    }
}
