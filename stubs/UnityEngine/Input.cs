// Stand-in for the Unity engine: Time, Input and KeyCode, only the members that the scripts, Play
// and the tests call, plus Hold and Release, the host's way to work the buttons.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>Every frame, and every fixed step, lasts 0.02 s.</summary>
        public static float deltaTime => 0.02f;
        public static int frameCount { get; internal set; }
    }

    public enum KeyCode
    {
        Backspace,
    }

    /// <summary>Buttons and keys by name; a key's name is its KeyCode in lower case.</summary>
    public static class Input
    {
        static readonly HashSet<string> held = new HashSet<string>();
        static readonly HashSet<string> down = new HashSet<string>();

        public static bool GetButton(string buttonName) => held.Contains(buttonName);

        public static bool GetButtonDown(string buttonName) => down.Contains(buttonName);

        public static bool GetKeyDown(KeyCode key) => down.Contains(key.ToString().ToLowerInvariant());

        /// <summary>Stand-in only: the button goes down now, if it is not held already, and stays held.</summary>
        public static void Hold(string name)
        {
            if (held.Add(name))
            {
                down.Add(name);
            }
        }

        /// <summary>Stand-in only.</summary>
        public static void Release(string name)
        {
            held.Remove(name);
        }

        internal static void EndFrame()
        {
            down.Clear();
        }

        internal static void Clear()
        {
            held.Clear();
            down.Clear();
        }
    }
}
