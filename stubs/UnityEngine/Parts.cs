// A stand-in for the Unity engine, not Unity: input, time, the components the scripts use, coroutine waits,
// UI text and scene loading.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        /// <summary>
        /// These are only the keys the scripts use, and their values are not Unity's KeyCode
        /// values.
        /// </summary>
        UpArrow, DownArrow, LeftArrow, RightArrow, W, A, S, D, I, J, K, L, Space
    }

    public static class Input
    {
        private static HashSet<KeyCode> held = new HashSet<KeyCode>();
        private static HashSet<KeyCode> before = new HashSet<KeyCode>();

        internal static void Hold(IEnumerable<KeyCode> keys)
        {
            before = held;
            held = new HashSet<KeyCode>(keys);
        }

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !before.Contains(key);
        public static bool GetKeyUp(KeyCode key) => before.Contains(key) && !held.Contains(key);
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    public class Animator : Behaviour
    {
        private readonly Dictionary<string, bool> flags = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            flags[name] = value;
        }

        public bool GetBool(string name)
        {
            return flags.GetValueOrDefault(name);
        }
    }

    // Every collider is a trigger circle of radius 0.5.
    public class Collider2D : Behaviour
    {
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The scene is changed at the end of the frame.
        public static void LoadScene(string sceneName)
        {
            Engine.pending = sceneName;
        }
    }
}
