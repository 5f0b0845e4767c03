// Stand-in for the Unity engine, made for this project: box physics. Each BoxCollider is an
// axis-aligned box around its object's position; rays find the nearest box, and boxes that begin
// to overlap get OnCollisionEnter after each fixed step.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
    }

    public class BoxCollider : Collider
    {
        public Vector3 size { get; set; } = new Vector3(1f, 1f, 1f);

        internal Vector3 Min { get { return transform.position - size * 0.5f; } }
        internal Vector3 Max { get { return transform.position + size * 0.5f; } }

        internal bool Overlaps(BoxCollider other)
        {
            Vector3 a = Min, b = Max, c = other.Min, d = other.Max;
            return a.x < d.x && c.x < b.x && a.y < d.y && c.y < b.y && a.z < d.z && c.z < b.z;
        }
    }

    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            float length = (float)Math.Sqrt(Vector3.Dot(direction, direction));
            this.origin = origin;
            this.direction = direction * (1f / length);
        }
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Transform transform { get { return collider.transform; } }
        public float distance { get; internal set; }
    }

    public class Collision
    {
        public GameObject gameObject { get; internal set; }
    }

    public static class Physics
    {
        /// <summary>
        /// The nearest box along the ray within maxDistance, skipping a box the ray starts inside.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            float nearest = maxDistance;
            foreach (var box in Boxes())
            {
                float enter = Entry(ray, box);
                if (enter >= 0f && enter <= nearest)
                {
                    nearest = enter;
                    hitInfo = new RaycastHit { collider = box, distance = enter };
                }
            }
            return hitInfo.collider != null;
        }

        internal static List<BoxCollider> Boxes()
        {
            var boxes = new List<BoxCollider>();
            foreach (var o in Engine.Objects)
            {
                foreach (var component in o.Components)
                {
                    if (component is BoxCollider box)
                    {
                        boxes.Add(box);
                    }
                }
            }
            return boxes;
        }

        /// <summary>
        /// The distance at which the ray enters the box, or -1 when it misses it or starts inside.
        /// </summary>
        private static float Entry(Ray ray, BoxCollider box)
        {
            Vector3 o = ray.origin, d = ray.direction, min = box.Min, max = box.Max;
            float enter = float.NegativeInfinity, leave = float.PositiveInfinity;
            if (!Slab(o.x, d.x, min.x, max.x, ref enter, ref leave)
                || !Slab(o.y, d.y, min.y, max.y, ref enter, ref leave)
                || !Slab(o.z, d.z, min.z, max.z, ref enter, ref leave))
            {
                return -1f;
            }
            return enter <= leave && enter >= 0f ? enter : -1f;
        }

        private static bool Slab(float origin, float direction, float min, float max, ref float enter, ref float leave)
        {
            if (direction == 0f)
            {
                return origin > min && origin < max;
            }
            float t1 = (min - origin) / direction;
            float t2 = (max - origin) / direction;
            enter = Math.Max(enter, Math.Min(t1, t2));
            leave = Math.Min(leave, Math.Max(t1, t2));
            return true;
        }
    }
}
