// Stand-in for the Unity engine (namespace UnityEngine): the application, input, screen, log and
// preferences, and the player loop that example/ drives, one frame at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public static class Application
    {
        public static void LoadLevel(int index) => PlayerLoop.levelToLoad = index;

        public static void Quit() => PlayerLoop.quitting = true;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        /// <summary>
        /// Nothing here ever stores a value, so every key gives 0. Unity's GetInt returns the value
        /// saved earlier under that key.
        /// </summary>
        public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;
    }

    public static class Screen
    {
        public static int width = 800, height = 1280;
    }

    public enum KeyCode { Escape }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    // Position as Unity's Input gives it: pixels from the bottom-left.
    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    public static class Input
    {
        internal static KeyCode? key;
        internal static Touch[] touches = new Touch[0];

        public static int touchCount => touches.Length;

        public static bool GetKeyDown(KeyCode key) => Input.key == key;

        public static Touch GetTouch(int index) => touches[index];
    }

    // The host's side of the engine: level builders, frames with their input, and the scene.
    public static class PlayerLoop
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        static readonly Dictionary<int, Action> levels = new Dictionary<int, Action>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, int frame)> coroutines = new List<(MonoBehaviour, IEnumerator, int)>();
        internal static int? levelToLoad;
        internal static bool quitting;
        static int frame, level;

        public static bool running { get; private set; }

        public static void Register(int level, Action build) => levels[level] = build;

        // Destroys the scene and builds the level with its registered builder.
        public static void Load(int level)
        {
            Clear();
            PlayerLoop.level = level;
            running = true;
            levels[level]();
        }

        // One frame of 1/30 s: Start for new behaviours, Update, coroutines, OnGUI and its windows,
        // then the level load or quit asked for.
        public static void Frame(Vector2? tap = null, KeyCode? key = null, params Touch[] touches)
        {
            Input.key = key;
            Input.touches = touches;
            GUI.BeginFrame(tap);
            var behaviours = Components<MonoBehaviour>().ToList();
            // Here Start is called on every new behaviour, enabled or not, and there is no Awake.
            // Unity calls Start only once a script is enabled.
            foreach (var behaviour in behaviours.Where(b => started.Add(b)))
                Call(behaviour, "Start");
            foreach (var behaviour in behaviours.Where(b => b.enabled && !b.gameObject.destroyed))
                Call(behaviour, "Update");
            foreach (var coroutine in coroutines.Where(c => c.frame <= frame).ToList())
            {
                coroutines.Remove(coroutine);
                if (!coroutine.owner.gameObject.destroyed)
                    Resume(coroutine.owner, coroutine.routine);
            }
            foreach (var behaviour in behaviours.Where(b => b.enabled && !b.gameObject.destroyed))
            {
                // Here OnGUI runs once a frame with this frame's tap. Unity calls it at least
                // twice a frame, for layout and repaint, and again for each input event.
                GUI.BeginOnGUI();
                if (Call(behaviour, "OnGUI"))
                    GUI.RunWindows();
            }
            frame++;
            if (quitting)
            {
                Clear();
                running = false;
            }
            else if (levelToLoad != null)
                Load(levelToLoad.Value);
        }

        // A WaitForSeconds resumes after that much game time, anything else next frame.
        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine) => Resume(owner, routine);

        static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
                coroutines.Add((owner, routine, frame + (routine.Current is WaitForSeconds wait ? Math.Max(1, (int)Math.Round(wait.seconds * 30)) : 1)));
        }

        static void Clear()
        {
            foreach (var gameObject in scene.ToList())
                gameObject.Remove();
            coroutines.Clear();
            started.Clear();
            levelToLoad = null;
            quitting = false;
        }

        internal static IEnumerable<T> Components<T>() => scene.SelectMany(g => g.components).OfType<T>();

        // Calls a parameterless method of any visibility; false when the behaviour has none.
        internal static bool Call(MonoBehaviour behaviour, string methodName)
        {
            var method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            method?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
            return method != null;
        }

        // The scene, each object with its parts, and what the GUI drew in the last frame.
        public static string Describe()
        {
            var text = new StringBuilder(FormattableString.Invariant($"level {level}, {frame / 30.0:F2} s\n"));
            foreach (var gameObject in scene.Where(g => g.transform.parent == null))
                Describe(gameObject, "", text);
            text.Append("GUI drew:\n");
            foreach (var line in GUI.drawn)
                text.Append("  " + line + "\n");
            return text.ToString();
        }

        static void Describe(GameObject gameObject, string indent, StringBuilder text)
        {
            var t = gameObject.transform;
            text.Append(FormattableString.Invariant($"{indent}{gameObject.name} at {t.position} scale {t.localScale} rotation z {2 * Math.Atan2(t.rotation.z, t.rotation.w) * 180 / Math.PI:F1}°:"));
            foreach (var component in gameObject.components.Where(c => !(c is Transform)))
                text.Append(component switch
                {
                    Renderer r => $" Renderer {(r.enabled ? "on" : "off")} {r.material.color} {GUI.Describe(r.material.mainTexture)};",
                    Collider c => $" Collider {(c.enabled ? "on" : "off")};",
                    _ => $" {component.GetType().Name};"
                });
            text.Append('\n');
            foreach (var child in t.children)
                Describe(child.gameObject, indent + "  ", text);
        }
    }
}
