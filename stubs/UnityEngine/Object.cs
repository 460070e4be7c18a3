// Stand-in for the Unity engine: Object, GameObject, Component, MonoBehaviour and Transform, only
// the members that the scripts, ShakeCam, Play and the tests call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>As in Unity, an object that has left the scene compares equal to null.</summary>
        public static bool operator ==(Object a, Object b) => ReferenceEquals(a, b) || (Gone(a) && Gone(b));

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override bool Equals(object other) => base.Equals(other);

        public override int GetHashCode() => base.GetHashCode();

        static bool Gone(Object o) => o is null || (o as GameObject ?? ((Component)o).gameObject).gone;

        /// <summary>
        /// Copies original's object with its scripts' field values into the scene; references to the
        /// original object or its parts point at the copy's. Returns the copy's matching part.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component).gameObject;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.SetActive(source.activeSelf);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (Component part in source.components)
            {
                copy.AddComponent(part.GetType());
            }

            Object Map(Object o) =>
                o == source ? copy
                : o == source.transform ? copy.transform
                : o is Component part && source.components.Contains(part) ? copy.components[source.components.IndexOf(part)]
                : o;

            for (int i = 0; i < source.components.Count; i++)
            {
                for (Type type = source.components[i].GetType(); type != typeof(MonoBehaviour) && type != typeof(Component); type = type.BaseType)
                {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object value = field.GetValue(source.components[i]);
                        field.SetValue(copy.components[i], value is Object o ? Map(o) : value);
                    }
                }
            }
            return (T)Map(original);
        }

        /// <summary>The object leaves the scene at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            // A component passed here is ignored, whereas Unity's Destroy removes that component
            // from its object.
            if (obj is GameObject gameObject)
            {
                Scene.destroyed.Add(gameObject);
            }
        }

        public static void DontDestroyOnLoad(Object target)
        {
            // The cast throws for a component, whereas Unity accepts a component and keeps its
            // object.
            Scene.kept.Add((GameObject)target);
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool gone;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Scene.objects.Add(this);
        }

        /// <summary>
        /// Any tag string is accepted, unlike Unity, which throws when a tag that is not defined is
        /// assigned.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type componentType)
        {
            var component = (Component)Activator.CreateInstance(componentType, true);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>Calls the method, private ones too, on each of the object's scripts.</summary>
        public void SendMessage(string methodName)
        {
            bool received = false;
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
            {
                received |= Scene.Call(script, methodName);
            }
            if (!received)
            {
                Console.Error.WriteLine($"SendMessage {methodName} has no receiver!");
            }
        }

        public static GameObject Find(string name) => Scene.objects.FirstOrDefault(o => o.activeSelf && o.name == name);

        public static GameObject FindWithTag(string tag) => Scene.objects.FirstOrDefault(o => o.activeSelf && o.tag == tag);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    /// <summary>Position and a rotation about z only; no parents, no scale.</summary>
    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            // The x and y angles are ignored, unlike Unity's Rotate, which turns about all three
            // axes.
            rotation.eulerAngles.z += zAngle;
        }

        /// <summary>The point in this object's own rotated frame.</summary>
        public Vector3 InverseTransformPoint(Vector3 position)
        {
            float x = position.x - this.position.x, y = position.y - this.position.y;
            double angle = rotation.eulerAngles.z * Math.PI / 180;
            return new Vector3((float)(x * Math.Cos(angle) + y * Math.Sin(angle)), (float)(y * Math.Cos(angle) - x * Math.Sin(angle)), position.z - this.position.z);
        }
    }
}
