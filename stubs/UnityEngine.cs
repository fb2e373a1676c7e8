// Stand-in for the Unity engine: the members that src/ calls, and Engine.RunFrame, the frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // A destroyed component leaves its GameObject and gets no more calls.
        public static void Destroy(Object obj)
        {
            if (obj is Component component)
            {
                component.gameObject.components.Remove(component);
            }
        }

        /// <summary>
        /// True for any non-null reference, even a removed component, unlike Unity, which also
        /// gives false for a destroyed object.
        /// </summary>
        public static implicit operator bool(Object obj)
        {
            return obj is not null;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool active { get; private set; } = true;
        public Transform transform => GetComponent<Transform>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        // Calls the method of that name, private too, on each script, as physics does with OnTriggerEnter.
        public void SendMessage(string methodName, object value)
        {
            foreach (Component component in components.ToArray())
            {
                component.Call(methodName, value);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        internal void Call(string methodName, params object[] args)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            GetType().GetMethod(methodName, flags)?.Invoke(this, args);
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
        private readonly List<IEnumerator> routines = new List<IEnumerator>();

        // Runs the routine to its first yield at once; each frame then steps it on.
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                routines.Add(routine);
            }
        }

        internal void StepCoroutines()
        {
            foreach (IEnumerator routine in routines.ToArray())
            {
                // A wait started in this frame's Start or Update is already shortened by this
                // frame's deltaTime, where Unity begins counting it on the next frame.
                if (routine.Current is WaitForSeconds wait && (wait.seconds -= Time.deltaTime) > 0)
                {
                    continue;
                }
                if (!routine.MoveNext())
                {
                    routines.Remove(routine);
                }
            }
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
    }

    public class Collider : Component
    {
    }

    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }

        /// <summary>
        /// Sets isPlaying without any clip and never clears it, unlike Unity, where playing needs a
        /// clip and ends with it.
        /// </summary>
        public void Play()
        {
            isPlaying = true;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static float Distance(Vector3 a, Vector3 b)
        {
            return new System.Numerics.Vector3(a.x - b.x, a.y - b.y, a.z - b.z).Length();
        }
    }

    public static class Time
    {
        public static float deltaTime;
    }

    // Kept in memory; a missing key reads 0.
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return values.GetValueOrDefault(key);
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }
    }

    public static class Application
    {
        // The address last asked for; nothing is opened.
        public static string openedURL;

        public static void OpenURL(string url)
        {
            openedURL = url;
        }
    }

    public class HideInInspector : Attribute
    {
    }

    public static class Engine
    {
        // One frame over the scene: on each active object, each script gets Start once before its first
        // Update, then Update, then its waiting coroutines step.
        public static void RunFrame(float deltaTime, params GameObject[] scene)
        {
            Time.deltaTime = deltaTime;
            foreach (GameObject gameObject in scene.Where(candidate => candidate.active))
            {
                foreach (MonoBehaviour script in gameObject.components.OfType<MonoBehaviour>().ToArray())
                {
                    if (!script.started)
                    {
                        script.started = true;
                        script.Call("Start");
                    }
                    script.Call("Update");
                    script.StepCoroutines();
                }
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The scene last asked for; none is loaded.
        public static string loadedScene;

        public static void LoadScene(string sceneName)
        {
            loadedScene = sceneName;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.UIElements
{
}

namespace UnityEngine.SocialPlatforms
{
}
