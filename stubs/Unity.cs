// Stand-in for the Unity engine: GameObjects with their components, the messages Unity sends them,
// PlayerPrefs kept in memory, and the few UI classes the scripts use. No scene, no rendering.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
    public class Object {
        /// <summary>
        /// Unity also gives false for a destroyed object.
        /// </summary>
        public static implicit operator bool(Object o) => o is not null;
    }

    public class GameObject : Object {
        static readonly Dictionary<string, GameObject> byName = new Dictionary<string, GameObject>();
        readonly List<Component> components = new List<Component>();
        public string name;
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name) {
            this.name = name;
            byName[name] = this;
        }

        /// <summary>
        /// Finds inactive objects too, and for a reused name only the one made last, unlike Unity,
        /// whose Find returns active objects only.
        /// </summary>
        public static GameObject Find(string name) => byName.GetValueOrDefault(name);

        public T AddComponent<T>() where T : Component, new() {
            T component = new T { gameObject = this };
            components.Add(component);
            Send(component, "Awake", null);
            if (activeSelf)
                Send(component, "OnEnable", null);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.Find(c => c is T) as T;

        public void SetActive(bool value) {
            if (activeSelf == value)
                return;
            activeSelf = value;
            foreach (Component c in components.ToArray())
                Send(c, value ? "OnEnable" : "OnDisable", null);
        }

        /// <summary>
        /// A method no component has is skipped silently here, unlike Unity, which by default logs
        /// an error when there is no receiver.
        /// </summary>
        public void SendMessage(string methodName, object value = null) {
            if (!activeSelf)
                return;
            foreach (Component c in components.ToArray())
                Send(c, methodName, value);
        }

        // Calls the method of that name, private ones too; a text value is read as the parameter's type.
        static void Send(Component c, string methodName, object value) {
            MethodInfo method = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
                return;
            ParameterInfo[] parameters = method.GetParameters();
            if (parameters.Length == 0) {
                method.Invoke(c, null);
                return;
            }
            Type type = parameters[0].ParameterType;
            if (value is string text && type != typeof(string))
                value = type.IsEnum ? Enum.Parse(type, text) : Convert.ChangeType(text, type);
            method.Invoke(c, new[] { value });
        }
    }

    public class Component : Object {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component {
        /// <summary>
        /// A plain field here; in Unity, setting enabled also sends OnEnable or OnDisable.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour {
        public static void print(object message) => Debug.Log(message);
    }

    public class GUITexture : Behaviour {
    }

    public static class Debug {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.WriteLine(message);
    }

    public static class Time {
        public static float timeScale = 1;
    }

    public static class PlayerPrefs {
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0) => prefs.TryGetValue(key, out object v) ? (int)v : defaultValue;
        public static void SetInt(string key, int value) => prefs[key] = value;
        public static string GetString(string key, string defaultValue = "") => prefs.TryGetValue(key, out object v) ? (string)v : defaultValue;
        public static void SetString(string key, string value) => prefs[key] = value;
        public static void DeleteAll() => prefs.Clear();
    }

    public static class Application {
        // Following a store link installs the app, as a user who follows it would.
        public static void OpenURL(string url) {
            if (url.StartsWith("market://details?id="))
                AndroidJavaObject.installed.Add(url.Substring("market://details?id=".Length));
        }
    }
}

namespace UnityEngine.UI {
    public class Text : Behaviour {
        public string text;
    }

    public class Button : Behaviour {
    }
}
