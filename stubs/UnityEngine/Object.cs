// Stand-in for the Unity engine (namespace UnityEngine): objects, components and the scene they
// live in. It holds only the members the scripts in src/ call, and what example/ needs to build
// the scenes; nothing here is Unity's own code.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name = "";

        internal Object Clone() => (Object)MemberwiseClone();

        // Puts a copy of a GameObject's whole tree in the scene.
        public static Object Instantiate(Object original)
        {
            // Only a GameObject can be copied here, since any other Object fails the cast. Unity's
            // Instantiate accepts any Object.
            var copy = GameObject.Copy((GameObject)original, null);
            copy.name = original.name + "(Clone)";
            return copy;
        }

        /// <summary>
        /// Here a GameObject is removed at once and any other Object is ignored. Unity also
        /// destroys components and assets, and delays destruction until after the current Update
        /// loop.
        /// </summary>
        public static void Destroy(Object obj)
        {
            (obj as GameObject)?.Remove();
        }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public Renderer renderer => gameObject.renderer;
        public Collider collider => gameObject.collider;

        public void SendMessage(string methodName) => gameObject.SendMessage(methodName);
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(IEnumerator routine) => PlayerLoop.StartCoroutine(this, routine);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed;

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            components.Add(new Transform { gameObject = this });
            if (inScene)
                PlayerLoop.scene.Add(this);
        }

        public Transform transform => GetComponent<Transform>();
        public Renderer renderer => GetComponent<Renderer>();
        public Collider collider => GetComponent<Collider>();

        /// <summary>
        /// Compares the whole name, so a name with a slash is not followed as a path through the
        /// hierarchy, as Unity's Find does.
        /// </summary>
        public static GameObject Find(string name) => PlayerLoop.scene.FirstOrDefault(g => g.name == name);

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);

        public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

        // The type is found by its simple name among the types built with this engine.
        public Component AddComponent(string className) =>
            Add((Component)System.Activator.CreateInstance(typeof(Component).Assembly.GetTypes()
                .First(t => t.Name == className && typeof(Component).IsAssignableFrom(t))));

        Component Add(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        // Calls the parameterless method of that name on each MonoBehaviour of this object.
        public void SendMessage(string methodName, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool received = false;
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
                received |= PlayerLoop.Call(behaviour, methodName);
            // Unity reports a missing receiver as an error, while this stub only writes the line
            // to standard output.
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.Log("SendMessage " + methodName + " has no receiver!");
        }

        // A copy of the tree: each component a new instance with the same field values, each
        // renderer with its own material.
        internal static GameObject Copy(GameObject original, Transform parent)
        {
            var copy = new GameObject(original.name);
            copy.components.Clear();
            foreach (var component in original.components)
            {
                var clone = copy.Add((Component)component.Clone());
                if (clone is Renderer renderer)
                    renderer.material = (Material)renderer.material.Clone();
                if (clone is Transform transform)
                {
                    transform.children = new List<Transform>();
                    transform.parent = parent;
                }
            }
            foreach (var child in original.transform.children)
                Copy(child.gameObject, copy.transform);
            return copy;
        }

        internal void Remove()
        {
            if (destroyed)
                return;
            destroyed = true;
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
                PlayerLoop.Call(behaviour, "OnDestroy");
            foreach (var child in transform.children.ToList())
                child.gameObject.Remove();
            transform.parent = null;
            PlayerLoop.scene.Remove(this);
        }
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion rotation = Quaternion.identity;
        internal List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        // World position: children follow their parent.
        public Vector3 position
        {
            // Here only parent positions add up, while Unity's world position also goes through
            // each parent's rotation and scale.
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        internal Vector3 lossyScale => parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale);

        public Transform GetChild(int index) => children[index];

        public void Rotate(float xAngle, float yAngle, float zAngle) => rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
    }

    public class Material : Object
    {
        public Color color = Color.white;
        public Texture mainTexture;

        public void SetTexture(string propertyName, Texture texture)
        {
            if (propertyName == "_MainTex")
                mainTexture = texture;
        }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }

    public class Animation : Behaviour { }

    public class AnimationClip : Object
    {
        public float length;
    }
}
