// Stand-in for the Unity engine (namespace UnityEngine): textures, and Resources.Load reading the
// placeholder assets in Resources/ beside the program.
using System;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public class Texture2D : Texture
    {
        Color[] pixels;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        // Pixels start white; coordinates out of range repeat.
        public Color GetPixel(int x, int y) => pixels == null ? Color.white : pixels[Index(x, y)];

        public void SetPixel(int x, int y, Color color)
        {
            pixels ??= Enumerable.Repeat(Color.white, width * height).ToArray();
            pixels[Index(x, y)] = color;
        }

        public void Apply() { }

        int Index(int x, int y) => (y % height + height) % height * width + (x % width + width) % width;
    }

    public static class Resources
    {
        // A GameObject from path.prefab (one line a part: its name, then Component:on or :off),
        // a blank texture named by its path from path.png; a missing file gives null.
        public static Object Load(string path, Type systemTypeInstance)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            if (typeof(Texture).IsAssignableFrom(systemTypeInstance))
                return File.Exists(file + ".png") ? new Texture2D(1, 1) { name = path } : null;
            if (systemTypeInstance != typeof(GameObject) || !File.Exists(file + ".prefab"))
                return null;
            var prefab = new GameObject(path, false);
            foreach (var line in File.ReadAllLines(file + ".prefab"))
            {
                var words = line.Split(' ');
                var part = new GameObject(words[0], false);
                part.transform.parent = prefab.transform;
                foreach (var word in words.Skip(1))
                {
                    var component = part.AddComponent(word.Split(':')[0]);
                    component.GetType().GetField("enabled").SetValue(component, word.EndsWith(":on"));
                }
            }
            return prefab;
        }
    }
}
