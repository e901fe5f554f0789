// Stand-in for the Unity engine (namespace UnityEngine): immediate-mode GUI. A control answers
// this frame's tap when it falls inside its rect in the current GUI space and no earlier control
// took it; what is drawn is recorded for the example's show command.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GUIStyle
    {
        public int fontSize;

        public static GUIStyle none => new GUIStyle();
    }

    public class GUISkin : Object
    {
        public GUIStyle label = new GUIStyle();
    }

    public class GUIContent { }

    public class Event
    {
        public Vector2 mousePosition;

        // The tap point in the current GUI space.
        public static Event current => new Event { mousePosition = GUI.Local(GUI.matrix.Inverse2D(GUI.tap ?? Vector2.zero)) };
    }

    public static class GUI
    {
        public delegate void WindowFunction(int id);

        public static Matrix4x4 matrix;
        public static Color color;
        static GUISkin currentSkin;
        internal static Vector2? tap;
        internal static readonly List<string> drawn = new List<string>();
        static readonly List<(int id, Rect rect, WindowFunction func, bool modal, Matrix4x4 matrix)> windows = new List<(int, Rect, WindowFunction, bool, Matrix4x4)>();
        static readonly Stack<(Vector2, Rect, float)> saved = new Stack<(Vector2, Rect, float)>();
        static bool taken, blocked, modalShown, modalBefore;
        // The origin of the current group, the clip rect, both in matrix space, and the layout cursor.
        internal static Vector2 origin;
        internal static Rect clip;
        internal static float cursor;

        public static GUISkin skin
        {
            get => currentSkin;
            set => currentSkin = value ?? new GUISkin();
        }

        internal static void BeginFrame(Vector2? tapPoint)
        {
            tap = tapPoint;
            taken = false;
            modalBefore = modalShown;
            modalShown = false;
            drawn.Clear();
        }

        // Controls outside windows don't get the tap while a modal window was open in the
        // previous frame: they run before this frame's windows are asked for.
        internal static void BeginOnGUI()
        {
            matrix = Matrix4x4.identity;
            color = Color.white;
            skin = null;
            Begin(Vector2.zero, new Rect(-1e6f, -1e6f, 2e6f, 2e6f), modalBefore);
        }

        static void Begin(Vector2 groupOrigin, Rect clipRect, bool block)
        {
            origin = groupOrigin;
            clip = clipRect;
            cursor = 0;
            blocked = block;
            saved.Clear();
        }

        // Windows run after the OnGUI that asked for them, modal ones first as they lie on top;
        // when a modal window was asked for, only modal windows get the tap.
        internal static void RunWindows()
        {
            var asked = windows.OrderBy(w => !w.modal).ToList();
            windows.Clear();
            bool modal = asked.Any(w => w.modal);
            modalShown |= modal;
            foreach (var window in asked)
            {
                matrix = window.matrix;
                Begin(new Vector2(window.rect.x, window.rect.y), window.rect, modal && !window.modal);
                Draw((window.modal ? "modal window " : "window ") + window.id, new Rect(0, 0, window.rect.width, window.rect.height));
                window.func(window.id);
            }
        }

        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
        {
            windows.Add((id, clientRect, func, false, matrix));
            return clientRect;
        }

        public static Rect ModalWindow(int id, Rect clientRect, WindowFunction func, string text)
        {
            windows.Add((id, clientRect, func, true, matrix));
            return clientRect;
        }

        public static bool Button(Rect position, string text) => Hit(position, "button " + text);
        public static bool Button(Rect position, Texture image) => Hit(position, "button " + Describe(image));
        public static bool Button(Rect position, Texture image, GUIStyle style) => Button(position, image);
        public static bool RepeatButton(Rect position, Texture image, GUIStyle style) => Hit(position, "repeat button " + Describe(image));

        public static void DrawTexture(Rect position, Texture image) => Draw("texture " + Describe(image), position);
        public static void Label(Rect position, string text) => Draw($"label \"{text}\" size {skin.label.fontSize}", position);

        public static string TextArea(Rect position, string text)
        {
            Draw($"text \"{text}\"", position);
            return text;
        }

        internal static string Describe(Texture texture) =>
            texture == null ? "none" : texture.name != "" ? texture.name : texture is Texture2D t ? t.GetPixel(0, 0).ToString() : "texture";

        internal static Vector2 Local(Vector2 point) => new Vector2(point.x - origin.x, point.y - origin.y);

        // Taps go through the inverse of the matrix, minus window, area and scroll offsets.
        internal static bool Hit(Rect position, string what)
        {
            Draw(what, position);
            if (tap == null || taken || blocked)
                return false;
            var point = matrix.Inverse2D(tap.Value);
            return taken = clip.Contains(point) && position.Contains(Local(point));
        }

        // Records a control at its place on the screen, unless it lies outside the clip rect.
        static void Draw(string what, Rect position)
        {
            var visible = Intersect(clip, new Rect(origin.x + position.x, origin.y + position.y, position.width, position.height));
            if (visible.width <= 0 || visible.height <= 0)
                return;
            var corner = matrix.Apply2D(new Vector2(visible.x, visible.y));
            drawn.Add($"{what} at {new Rect(corner.x, corner.y, visible.width * matrix.m00, visible.height * matrix.m11)}");
        }

        internal static Rect Intersect(Rect a, Rect b)
        {
            float x = Math.Max(a.x, b.x), y = Math.Max(a.y, b.y);
            return new Rect(x, y, Math.Min(a.x + a.width, b.x + b.width) - x, Math.Min(a.y + a.height, b.y + b.height) - y);
        }

        internal static void Push() => saved.Push((origin, clip, cursor));

        internal static void Pop() => (origin, clip, cursor) = saved.Pop();
    }

    // Areas and scroll views shift the origin; a horizontal group lays buttons out left to right,
    // each at its texture's size.
    public static class GUILayout
    {
        public static void BeginArea(Rect screenRect)
        {
            GUI.Push();
            GUI.clip = GUI.Intersect(GUI.clip, new Rect(GUI.origin.x + screenRect.x, GUI.origin.y + screenRect.y, screenRect.width, screenRect.height));
            GUI.origin = new Vector2(GUI.origin.x + screenRect.x, GUI.origin.y + screenRect.y);
            GUI.cursor = 0;
        }

        public static void EndArea() => GUI.Pop();

        public static Vector2 BeginScrollView(Vector2 scrollPosition, GUIStyle horizontalScrollbar, GUIStyle verticalScrollbar)
        {
            GUI.Push();
            GUI.origin = GUI.origin - scrollPosition;
            return scrollPosition;
        }

        public static void EndScrollView() => GUI.Pop();

        public static void BeginHorizontal()
        {
            GUI.Push();
            GUI.cursor = 0;
        }

        public static void EndHorizontal() => GUI.Pop();

        public static bool Button(Texture image, GUIStyle style)
        {
            var position = new Rect(GUI.cursor, 0, image.width, image.height);
            GUI.cursor += image.width;
            return GUI.Button(position, image);
        }
    }
}
