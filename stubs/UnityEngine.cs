// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.Rendering): only the
// members that the scripts call, and a player loop that the example and the tests drive in place of
// the engine. Nothing is rendered; objects, components, materials and textures are plain data.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            PlayerLoop.Call(component, "Awake");
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        /// <summary>"a/b" finds an object b whose parent is a, at any depth.</summary>
        public static GameObject Find(string path)
        {
            var names = path.Split('/');
            return scene.FirstOrDefault(go =>
            {
                var t = go.transform;
                for (int i = names.Length - 1; i >= 0; i--, t = t.parent)
                    if (t == null || t.gameObject.name != names[i]) return false;
                return true;
            });
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
    }

    public class Transform : Component
    {
        Transform parentTransform;
        readonly List<Transform> children = new List<Transform>();
        public Vector3 eulerAngles;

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

        /// <summary>Children by name, '/' between.</summary>
        public Transform Find(string path)
        {
            Transform t = this;
            foreach (var name in path.Split('/'))
                if ((t = t.children.FirstOrDefault(c => c.gameObject.name == name)) == null) return null;
            return t;
        }

        public void Rotate(Vector3 eulers)
        {
            // Adds each angle and wraps it with %, which keeps the sign, so a negative turn reads
            // back negative; Unity composes rotations as quaternions and reads eulerAngles back
            // within 0 to 360.
            eulerAngles = new Vector3((eulerAngles.x + eulers.x) % 360, (eulerAngles.y + eulers.y) % 360,
                (eulerAngles.z + eulers.z) % 360);
        }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 operator *(Vector3 v, float d) => new Vector3(v.x * d, v.y * d, v.z * d);
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b) : this(r, g, b, 1) { }
        /// <summary>
        /// The four-value constructor is private here, unlike Unity's public one; only Color.clear
        /// uses it.
        /// </summary>
        Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color red => new Color(1, 0, 0);
        public static Color green => new Color(0, 1, 0);
        public static Color blue => new Color(0, 0, 1);
        public static Color yellow => new Color(1, 1, 0);
        public static Color cyan => new Color(0, 1, 1);
        public static Color clear => new Color(0, 0, 0, 0);
    }

    public class Material : Object
    {
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
        public Texture mainTexture;
        public void SetColor(string name, Color value) => colors[name] = value;
        public Color GetColor(string name) => colors.GetValueOrDefault(name);
    }

    public class Renderer : Component
    {
        Material own;
        /// <summary>This renderer's own material, made at first use.</summary>
        public Material material => own ??= new Material();
    }

    public class MeshRenderer : Renderer { }

    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class Sprite : Object { }

    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    public class ScriptableObject : Object { }

    public static class Resources
    {
        /// <summary>A file under the Resources folder beside the program, by its path without extension.</summary>
        public static Object Load(string path)
        {
            // Looks only for a .png, then a .csv or .txt file in a Resources folder beside the
            // program, and a .png gives a Texture2D holding just its name, with no pixels; Unity
            // loads assets imported from the project's Resources folders.
            var folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            var name = Path.GetFileName(path);
            if (File.Exists(Path.Combine(folder, name + ".png"))) return new Texture2D { name = name };
            foreach (var extension in new[] { ".csv", ".txt" })
                if (File.Exists(Path.Combine(folder, name + extension)))
                    return new TextAsset { name = name, text = File.ReadAllText(Path.Combine(folder, name + extension)) };
            return null;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Application
    {
        internal static bool quit;
        /// <summary>
        /// Only sets a flag that PlayerLoop.Run checks before each frame; in Unity, Quit shuts the
        /// running player down.
        /// </summary>
        public static void Quit() => quit = true;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class TextAreaAttribute : Attribute
    {
        public TextAreaAttribute(int minLines, int maxLines) { }
    }

    /// <summary>The engine's player loop: Start once before a script's first Update, then Update each frame.</summary>
    public static class PlayerLoop
    {
        internal static void Call(Component component, string message) =>
            component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                Type.EmptyTypes)?.Invoke(component, null);

        /// <summary>One frame that lasted deltaTime seconds.</summary>
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            var scripts = GameObject.scene.SelectMany(go => go.components).OfType<MonoBehaviour>().ToList();
            foreach (var script in scripts.Where(s => !s.started))
            {
                script.started = true;
                Call(script, "Start");
            }
            foreach (var script in scripts)
                Call(script, "Update");
        }

        /// <summary>Frames in real time until the seconds have passed or Application.Quit was called.</summary>
        public static void Run(double seconds)
        {
            var clock = Stopwatch.StartNew();
            var last = TimeSpan.Zero;
            while (!Application.quit && clock.Elapsed.TotalSeconds < seconds)
            {
                Thread.Sleep(10);
                var now = clock.Elapsed;
                Frame((float)(now - last).TotalSeconds);
                last = now;
            }
        }

        /// <summary>Empties the scene and undoes Quit.</summary>
        public static void Clear()
        {
            GameObject.scene.Clear();
            Application.quit = false;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Image : Behaviour { }
}

namespace UnityEngine.Rendering
{
    // The namespace that colormapper3 names; the scripts use none of its types.
    class Namespace { }
}
