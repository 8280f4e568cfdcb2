// Stand-in for the Unity engine: only the members that the game's scripts in src/ call, and the little
// that the host program in example/ needs to play Unity's part. Nothing is drawn or played: what a
// player would see or hear is printed, one line each, as the stand-in renderer and speaker.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
    }

    public class GameObject : Object
    {
        static readonly List<GameObject> changed = new List<GameObject>();

        readonly List<Component> components = new List<Component>();
        bool shown;

        public GameObject(string name, bool active = true)
        {
            this.name = name;
            activeSelf = shown = active;
            transform = AddComponent<Transform>();
        }

        /// <summary>
        /// The renderer's part, which the host calls after each tap and frame: prints each object
        /// shown or hidden since the last call, so that what is shown and hidden again within one
        /// handler is not seen.
        /// </summary>
        public static void ShowChanges()
        {
            foreach (var changedObject in changed)
            {
                if (changedObject.shown != changedObject.activeSelf)
                {
                    changedObject.shown = changedObject.activeSelf;
                    Console.WriteLine((changedObject.shown ? "show " : "hide ") + changedObject.name);
                }
            }
            changed.Clear();
        }

        public bool activeSelf { get; private set; }

        public Transform transform { get; }

        public void SetActive(bool value)
        {
            activeSelf = value;
            changed.Add(this);
        }

        public T AddComponent<T>() where T : Component, new() => (T)AddComponent(typeof(T));

        /// <summary>True while a component's constructor and field initializers run.</summary>
        internal static bool constructing;

        public Component AddComponent(Type type)
        {
            constructing = true;
            Component component;
            try
            {
                component = (Component)Activator.CreateInstance(type);
            }
            finally
            {
                constructing = false;
            }
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>In the order the components were added.</summary>
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T[] GetComponents<T>() => gameObject.GetComponents<T>();
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class Transform : Component
    {
        Vector3 position;

        public Vector3 localPosition
        {
            get => position;
            set
            {
                position = value;
                Console.WriteLine("move " + gameObject.name + " to " + value);
            }
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public override string ToString() => "(" + x + ", " + y + ", " + z + ")";
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;

        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine("sound " + clip.name + (AudioListener.volume == 0 ? " (muted)" : ""));
        }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    /// <summary>As in Unity, the size may not be read from a script's constructor or field initializers.</summary>
    public static class Screen
    {
        static int widthSet, heightSet;

        public static int width { get => Read(widthSet, "width"); set => widthSet = value; }
        public static int height { get => Read(heightSet, "height"); set => heightSet = value; }

        static int Read(int value, string name) => GameObject.constructing
            ? throw new InvalidOperationException("get_" + name + " is not allowed to be called from a MonoBehaviour constructor; call it in Start")
            : value;
    }

    public static class Input
    {
        public static bool multiTouchEnabled { get; set; }
    }

    public static class Application
    {
        /// <summary>Set by Quit; the host ends the run when it sees it.</summary>
        public static bool quitAsked;

        /// <summary>Printed, never fetched.</summary>
        public static void OpenURL(string url)
        {
            Console.WriteLine("open URL " + url);
        }

        public static void Quit()
        {
            quitAsked = true;
            Console.WriteLine("quit");
        }
    }

    /// <summary>
    /// Keeps int values by key; Save writes them to the file at path, which the next run reads. The
    /// path is the PLAYERPREFS_FILE environment variable, or playerprefs.txt in the working folder.
    /// </summary>
    public static class PlayerPrefs
    {
        public static string path = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt";

        static Dictionary<string, int> values;
        static string readFrom;

        static Dictionary<string, int> Values
        {
            get
            {
                if (values == null || readFrom != path)
                {
                    values = new Dictionary<string, int>();
                    readFrom = path;
                    if (File.Exists(path))
                    {
                        foreach (var line in File.ReadAllLines(path))
                        {
                            var parts = line.Split('=');
                            values[parts[0]] = int.Parse(parts[1]);
                        }
                    }
                }
                return values;
            }
        }

        public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out var value) ? value : defaultValue;

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
        }

        public static void Save()
        {
            File.WriteAllLines(path, Values.Select(pair => pair.Key + "=" + pair.Value));
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        string value;

        public string text
        {
            get => value;
            set
            {
                this.value = value;
                Console.WriteLine("text " + gameObject.name + " = " + value.Replace("\n", "\\n"));
            }
        }
    }

    public class Image : Behaviour
    {
        Sprite value;

        public Sprite sprite
        {
            get => value;
            set
            {
                this.value = value;
                Console.WriteLine("sprite " + gameObject.name + " = " + value.name);
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The scene asked for; as in Unity, the host loads it after the current tap or frame.</summary>
        public static string asked;

        public static void LoadScene(string sceneName)
        {
            asked = sceneName;
            Console.WriteLine("scene asked: " + sceneName);
        }
    }
}
