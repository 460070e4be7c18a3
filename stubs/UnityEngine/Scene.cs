// Stand-in for the Unity engine: the scene's objects, the frame and the scene load, which Unity
// itself runs. Play and the tests drive the game through this class.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Scene
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly HashSet<GameObject> destroyed = new HashSet<GameObject>();
        internal static readonly HashSet<GameObject> kept = new HashSet<GameObject>();
        static HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();

        /// <summary>The live objects, in the order they came into the scene.</summary>
        public static IReadOnlyList<GameObject> Objects => objects;

        /// <summary>An object kept out of the scene, as Unity keeps its assets: only its copies run.</summary>
        public static GameObject Prefab(string name)
        {
            var prefab = new GameObject(name);
            objects.Remove(prefab);
            return prefab;
        }

        /// <summary>Every object not kept by DontDestroyOnLoad leaves; then build makes the next scene.</summary>
        public static void Load(Action build)
        {
            Leave(o => !kept.Contains(o));
            build();
        }

        /// <summary>Empties the whole stand-in; the scripts' own statics stay.</summary>
        public static void Clear()
        {
            Leave(o => true);
            destroyed.Clear();
            kept.Clear();
            touching.Clear();
            Input.Clear();
            AudioSource.played.Clear();
            Time.frameCount = 0;
        }

        /// <summary>
        /// One frame: Start for scripts not started yet, FixedUpdate, collisions, Update, then
        /// Destroy's removals and the buttons' "down" clears.
        /// </summary>
        public static void Frame()
        {
            Time.frameCount++;
            foreach (MonoBehaviour script in Scripts().Where(s => !s.started).ToList())
            {
                script.started = true;
                Call(script, "Start");
            }
            List<MonoBehaviour> running = Scripts().ToList();
            running.ForEach(script => Call(script, "FixedUpdate"));
            Collide();
            running.ForEach(script => Call(script, "Update"));
            Leave(destroyed.Contains);
            destroyed.Clear();
            Input.EndFrame();
        }

        static void Leave(Predicate<GameObject> match)
        {
            objects.FindAll(match).ForEach(o => o.gone = true);
            objects.RemoveAll(match);
        }

        static IEnumerable<MonoBehaviour> Scripts() =>
            objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>());

        /// <summary>Two objects whose boxes overlap now, and did not in the frame before, each get OnCollisionEnter2D.</summary>
        static void Collide()
        {
            List<GameObject> boxes = objects.Where(o => o.activeSelf && o.GetComponent<BoxCollider2D>() != null).ToList();
            var now = new HashSet<(GameObject, GameObject)>();
            for (int i = 0; i < boxes.Count; i++)
            {
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    if (Overlap(boxes[i], boxes[j]) && now.Add((boxes[i], boxes[j])) && !touching.Contains((boxes[i], boxes[j])))
                    {
                        Hit(boxes[i], boxes[j]);
                        Hit(boxes[j], boxes[i]);
                    }
                }
            }
            touching = now;
        }

        static bool Overlap(GameObject a, GameObject b)
        {
            Vector2 sizeA = a.GetComponent<BoxCollider2D>().size, sizeB = b.GetComponent<BoxCollider2D>().size;
            return Math.Abs(a.transform.position.x - b.transform.position.x) * 2 < sizeA.x + sizeB.x
                && Math.Abs(a.transform.position.y - b.transform.position.y) * 2 < sizeA.y + sizeB.y;
        }

        static void Hit(GameObject target, GameObject other)
        {
            foreach (MonoBehaviour script in target.components.OfType<MonoBehaviour>())
            {
                Call(script, "OnCollisionEnter2D", new Collision2D { gameObject = other });
            }
        }

        /// <summary>Calls a message by reflection, private too; an exception is printed and the frame goes on.</summary>
        internal static bool Call(MonoBehaviour script, string method, params object[] args)
        {
            MethodInfo message = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (message == null)
            {
                return false;
            }
            try
            {
                message.Invoke(script, message.GetParameters().Length == 0 ? null : args);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine($"{e.InnerException.GetType().Name} in {script.GetType().Name}.{method}: {e.InnerException.Message}");
            }
            return true;
        }
    }
}
