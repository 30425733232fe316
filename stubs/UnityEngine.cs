// Stand-in for the Unity engine, which can't be had here: called members only.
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
        /// <summary>
        /// Only the object's own flag counts; Unity also skips objects under an inactive parent.
        /// </summary>
        public static T[] FindObjectsOfType<T>() => Engine.objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<T>()).ToArray();
        public static void DontDestroyOnLoad(GameObject target) => target.kept = true;
    }

    public class GameObject : Object
    {
        public string tag;
        public bool activeSelf = true;
        public Transform transform;
        internal bool kept;
        internal List<Component> components = new();

        public GameObject()
        {
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        /// <summary>
        /// Only sets the flag; Unity also calls OnEnable or OnDisable on the object's behaviours.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        /// <summary>
        /// A tag that is not defined gives null here, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.FirstOrDefault(o => o.activeSelf && o.tag == tag);

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            Engine.Call(component, "Awake");
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Transform parent;
        readonly List<Transform> children = new();
        public int childCount => children.Count;
        public int GetSiblingIndex() => parent.children.IndexOf(this);
        public void SetAsLastSibling() => SetParent(parent);

        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            parent?.children.Add(this);
        }
    }

    public class Behaviour : Component { public bool enabled = true; }
    public class Sprite : Object { }
    public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
    public class WaitForSeconds { internal float seconds; public WaitForSeconds(float seconds) => this.seconds = seconds; }
    public static class Application { public static string loadedLevelName; }

    public class MonoBehaviour : Behaviour { internal bool started; public void StartCoroutine(IEnumerator routine) => Engine.Resume(routine); }
    public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new();
        /// <summary>
        /// Values last only for this process; Unity's PlayerPrefs persist between runs.
        /// </summary>
        public static int GetInt(string key, int defaultValue) => values.GetValueOrDefault(key, defaultValue);
        public static void SetInt(string key, int value) => values[key] = value;
    }

    // Stand-in only: Frame runs one frame of Unity's player loop.
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new();
        static readonly List<(IEnumerator routine, DateTime due)> routines = new();

        public static void Frame()
        {
            // Disabled behaviours still get Start and Update; Unity skips them.
            foreach (MonoBehaviour behaviour in Object.FindObjectsOfType<MonoBehaviour>().Where(b => !b.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            foreach (MonoBehaviour behaviour in Object.FindObjectsOfType<MonoBehaviour>())
            {
                Call(behaviour, "Update");
            }
            foreach (var waiting in routines.Where(r => r.due <= DateTime.Now).ToArray())
            {
                routines.Remove(waiting);
                Resume(waiting.routine);
            }
        }

        internal static void Resume(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                routines.Add((routine, DateTime.Now.AddSeconds((routine.Current as WaitForSeconds)?.seconds ?? 0)));
            }
        }

        internal static void Call(object target, string method) =>
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, null);
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour { public Sprite sprite; }
    public class Text : Behaviour { public string text = ""; }
    public class Slider : Behaviour { public float value; }
    public class InputField : Behaviour { public string text = ""; }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static event Action<string> sceneLoaded;

        /// <summary>
        /// Loads at once; Unity finishes a LoadScene in the next frame.
        /// </summary>
        public static void LoadScene(string name)
        {
            Engine.objects.RemoveAll(o => !o.kept);
            Application.loadedLevelName = name;
            sceneLoaded?.Invoke(name);
        }
    }
}
