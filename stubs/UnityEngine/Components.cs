// Stand-in for the Unity engine: Animator, AudioSource, BoxCollider2D, Collision2D and
// UnityEngine.UI.Slider, only the members that the scripts, Play and the tests call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Component
    {
        readonly Dictionary<string, int> integers = new Dictionary<string, int>();

        public void SetInteger(string name, int value)
        {
            integers[name] = value;
        }

        public int GetInteger(string name) => integers.GetValueOrDefault(name);
    }

    public class AudioSource : Component
    {
        /// <summary>Stand-in only: every source played, in order, until the host clears it.</summary>
        public static readonly List<AudioSource> played = new List<AudioSource>();

        public void Play()
        {
            played.Add(this);
        }
    }

    public class BoxCollider2D : Component
    {
        public Vector2 size;
    }

    public class Collision2D
    {
        public GameObject gameObject { get; internal set; }
    }
}

namespace UnityEngine.UI
{
    public class Slider : Component
    {
        float current;
        public float minValue = 0;
        public float maxValue = 1;
        public SliderEvent onValueChanged = new SliderEvent();

        /// <summary>Always held between minValue and maxValue; a change calls onValueChanged.</summary>
        public float value
        {
            get => current;
            set
            {
                float held = Math.Clamp(value, minValue, maxValue);
                if (held != current)
                {
                    current = held;
                    onValueChanged.Invoke(held);
                }
            }
        }

        public class SliderEvent
        {
            readonly List<Action<float>> listeners = new List<Action<float>>();

            public void AddListener(Action<float> call)
            {
                listeners.Add(call);
            }

            internal void Invoke(float value)
            {
                listeners.ForEach(call => call(value));
            }
        }
    }
}
