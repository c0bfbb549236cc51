// Stands in for the Unity engine's scene objects (UnityEngine.Object, GameObject, Component,
// MonoBehaviour, Transform, Renderer, Material, Texture, Camera, ParticleSystem, Rigidbody,
// Collision, GUISkin, GUIStyle): a registry of the scene's GameObjects, components found by type,
// and messages sent by name through reflection to private or public methods, as the engine does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    /// <summary>
    /// Keeps a list of the scene's GameObjects, each holding its components. Lookups by type or
    /// name search that list, and SendMessage finds the receiving method by reflection and calls it
    /// on each MonoBehaviour.
    /// </summary>
    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }

    public class Object
    {
        public string name { get; set; }

        /// <summary>
        /// Only null gives false here, whereas Unity also gives false for an object that has been
        /// destroyed.
        /// </summary>
        public static implicit operator bool(Object o) => !ReferenceEquals(o, null);

        /// <summary>The first component of that type (or a subtype) in the scene, or null.</summary>
        public static Object FindObjectOfType(Type type) => FindObjectsOfType(type).FirstOrDefault();

        /// <summary>An array whose element type is exactly the type asked for.</summary>
        public static Object[] FindObjectsOfType(Type type)
        {
            // Only components in the registry are searched, so asking for GameObject gives an
            // empty array, unlike Unity, which returns GameObjects too.
            var found = GameObject.scene.SelectMany(g => g.components).Where(type.IsInstanceOfType).ToArray();
            Array result = Array.CreateInstance(type, found.Length);
            Array.Copy(found, result, found.Length);
            return (Object[])result;
        }

        /// <summary>Clones a GameObject with copies of its components, as a prefab's instance.</summary>
        public static Object Instantiate(Object original)
        {
            // Only a GameObject may be passed, and its components are shallow copies; unlike
            // Unity, no child objects are copied and no Awake is sent.
            GameObject source = (GameObject)original;
            GameObject clone = new GameObject(source.name + "(Clone)");
            clone.components.Clear();
            foreach (Component c in source.components)
            {
                Component copy = (Component)c.MemberwiseClone();
                copy.gameObject = clone;
                clone.components.Add(copy);
            }
            return clone;
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            scene.Add(this);
        }

        public Transform transform => GetComponent<Transform>();
        public Renderer renderer => GetComponent<Renderer>();
        public ParticleSystem particleSystem => GetComponent<ParticleSystem>();

        /// <summary>
        /// Matches the exact name only, whereas Unity also accepts a path and skips inactive
        /// objects.
        /// </summary>
        public static GameObject Find(string name) => scene.FirstOrDefault(g => g.name == name);

        public T AddComponent<T>() where T : Component, new() => (T)AddComponent(typeof(T));

        /// <summary>
        /// Unlike Unity, this sends no Awake and adds no component named by a RequireComponent
        /// attribute.
        /// </summary>
        public Component AddComponent(Type componentType)
        {
            Component c = (Component)Activator.CreateInstance(componentType);
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public void SendMessage(string methodName) => SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
        public void SendMessage(string methodName, object value) => SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
        public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName, null, options);

        /// <summary>
        /// Calls the method of that name on every MonoBehaviour of this object, private ones and those
        /// declared in base classes too; the value is passed when the method takes one argument.
        /// An exception thrown by the method reaches the sender.
        /// </summary>
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool received = false;
            foreach (Component c in components.ToArray())
            {
                if (!(c is MonoBehaviour)) continue;
                MethodInfo m = null;
                for (Type t = c.GetType(); m == null && t != null; t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == methodName && x.GetParameters().Length <= 1);
                if (m == null) continue;
                received = true;
                try
                {
                    m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
                }
                catch (TargetInvocationException e)
                {
                    ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public Renderer renderer => gameObject.renderer;
        public ParticleSystem particleSystem => gameObject.particleSystem;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
        public void SendMessage(string methodName, SendMessageOptions options) => gameObject.SendMessage(methodName, options);
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message) => Debug.Log(message);
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;
        public Vector3 right => rotation * Vector3.right;

        /// <summary>Turns about the world axis through this object's own position; the angle is in radians.</summary>
        public void RotateAround(Vector3 axis, float angle)
        {
            rotation = Quaternion.AngleAxis(angle * Mathf.Rad2Deg, axis) * rotation;
        }
    }

    public class Material : Object
    {
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
        public Material() { }
        public Material(Material source) { name = source.name; colors = new Dictionary<string, Color>(source.colors); }
        public void SetColor(string propertyName, Color color) => colors[propertyName] = color;
        public Color GetColor(string propertyName) => colors.TryGetValue(propertyName, out Color c) ? c : default;
    }

    public class Renderer : Component
    {
        Material instance;
        public bool enabled { get; set; } = true;
        public Material sharedMaterial { get; set; }

        /// <summary>On first read the shared material is copied, so this object gets its own.</summary>
        public Material material
        {
            get
            {
                if (instance == null && sharedMaterial != null)
                    sharedMaterial = instance = new Material(sharedMaterial);
                return instance;
            }
            set { sharedMaterial = instance = value; }
        }
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }

    /// <summary>
    /// Camera.main gives any camera in the scene, whereas Unity's gives the first enabled camera
    /// tagged MainCamera.
    /// </summary>
    public class Camera : Behaviour
    {
        /// <summary>The first camera in the scene.</summary>
        public static Camera main => FindObjectOfType(typeof(Camera)) as Camera;
    }

    public class ParticleSystem : Component
    {
        public struct Particle
        {
            public Vector3 position;
            public Color color;
            public float size;
        }

        Particle[] particles = new Particle[0];

        public void SetParticles(Particle[] particles, int size) => this.particles = particles.Take(size).ToArray();

        public int GetParticles(Particle[] particles)
        {
            int n = Math.Min(particles.Length, this.particles.Length);
            Array.Copy(this.particles, particles, n);
            return n;
        }
    }

    public class Rigidbody : Component
    {
    }

    public class Collision
    {
        public Collision(GameObject gameObject) { this.gameObject = gameObject; }
        public GameObject gameObject { get; }
    }

    public class GUIStyle
    {
        public int fontSize { get; set; }
    }

    public class GUISkin : Object
    {
        public GUIStyle box { get; set; } = new GUIStyle();
    }
}
