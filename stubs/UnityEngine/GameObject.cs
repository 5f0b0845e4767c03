// Stand-in for the Unity engine, made for this project: a named, tagged object of the running
// scene with its transform and components.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal readonly List<Component> Components = new List<Component>();
        internal bool Destroyed;

        public string tag { get; set; }
        public Transform transform { get; private set; }

        /// <summary>
        /// A new object joins the running scene, as in the engine.
        /// </summary>
        public GameObject(string name)
        {
            this.name = name;
            tag = "Untagged";
            transform = Attach(new Transform());
            Engine.Objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return Attach(new T());
        }

        public Component AddComponent(System.Type type)
        {
            return Attach((Component)System.Activator.CreateInstance(type));
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (var component in Components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return null;
        }

        public Component GetComponent(string type)
        {
            return Components.Find(component => component.GetType().Name == type);
        }

        /// <summary>
        /// The first object of the running scene with that name.
        /// </summary>
        public static GameObject Find(string name)
        {
            // Matches the whole name against every listed object; Unity's Find also reads a name
            // containing '/' as a path through the hierarchy and skips inactive objects.
            return Engine.Objects.Find(o => o.name == name);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // A tag that no object carries gives null here, whatever it is; Unity throws for a tag
            // that is not defined in the project.
            return Engine.Objects.Find(o => o.tag == tag);
        }

        private T Attach<T>(T component) where T : Component
        {
            component.gameObject = this;
            Components.Add(component);
            return component;
        }

        internal GameObject Clone()
        {
            var clone = new GameObject(name);
            clone.tag = tag;
            clone.transform.localPosition = transform.localPosition;
            clone.transform.localRotation = transform.localRotation;
            foreach (var component in Components)
            {
                if (!(component is Transform))
                {
                    clone.Attach(component.Copy());
                }
            }
            foreach (var child in transform.Children)
            {
                child.gameObject.Clone().transform.SetParent(clone.transform, false);
            }
            return clone;
        }

        internal void Remove()
        {
            // Takes the object out at once; Unity's Destroy waits until after the current Update
            // loop.
            Destroyed = true;
            Engine.Objects.Remove(this);
            foreach (var child in transform.Children)
            {
                child.gameObject.Remove();
            }
        }
    }
}
