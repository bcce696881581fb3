// Stand-in for the Unity engine, which is not rebuilt here: keys, time and the frame loop.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public enum KeyCode { UpArrow, LeftArrow, RightArrow }

    public enum ForceMode { Force, Impulse }

    public static class Time
    {
        public static float deltaTime { get; internal set; }

        // Rigid bodies move in steps of this length, whatever the frame rate.
        internal const float fixedDeltaTime = 0.02f;
    }

    public static class Input
    {
        internal static HashSet<KeyCode> held = new HashSet<KeyCode>(), previous = new HashSet<KeyCode>();

        public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !previous.Contains(key);
        public static bool GetKeyUp(KeyCode key) => previous.Contains(key) && !held.Contains(key);
    }

    // The engine's own part: one call runs one frame for every component added so far.
    public static class Engine
    {
        internal static readonly List<Component> components = new List<Component>();

        public static void Step(float deltaTime, params KeyCode[] keys)
        {
            Time.deltaTime = deltaTime;
            Input.previous = Input.held;
            Input.held = new HashSet<KeyCode>(keys);
            var behaviours = components.OfType<MonoBehaviour>().ToList();
            foreach (var behaviour in behaviours)
            {
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            }
            foreach (var behaviour in behaviours)
                Call(behaviour, "Update");
            foreach (var body in components.OfType<Rigidbody>())
                body.Move(deltaTime);
        }

        private static void Call(MonoBehaviour behaviour, string name) =>
            behaviour.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, null);
    }
}
