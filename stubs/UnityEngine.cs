// Stand-in for the Unity engine, which can't run here: what the scripts and the example start call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using static System.Reflection.BindingFlags;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        public GameObject gameObject;
        public bool enabled = true;

        public static void print(object message) => Console.WriteLine(message);
    }

    public class Collider : MonoBehaviour
    {
    }

    public class GameObject
    {
        private static readonly List<GameObject> all = new();
        private readonly List<MonoBehaviour> components = new();
        public string name;
        public string tag;
        public bool activeSelf = true;

        public GameObject(string name)
        {
            this.name = name;
            all.Add(this);
        }

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            // Unity runs Awake and OnEnable here, but this stub calls nothing on the new
            // component.
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public static GameObject Find(string name) => all.FindLast(o => o.activeSelf && o.name == name);

        public void SendMessage(string methodName, object value = null)
        {
            foreach (var component in components)
            {
                var method = component.GetType().GetMethod(methodName, NonPublic | Public | Instance);
                // A method that no component has is skipped silently, whereas Unity's default logs
                // an error.
                method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public static class PlayerPrefs
    {
        public static string path = "PlayerPrefs.txt";

        public static int GetInt(string key, int defaultValue) =>
            Read().TryGetValue(key, out var value) ? value : defaultValue;

        public static void SetInt(string key, int value)
        {
            var prefs = Read();
            prefs[key] = value;
            File.WriteAllLines(path, prefs.Select(p => p.Key + "=" + p.Value));
        }

        private static Dictionary<string, int> Read() => !File.Exists(path) ? new() :
            File.ReadLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]));
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }
}

namespace UnityEngine.UI
{
    public class Button
    {
        public bool interactable = true;
    }

    public class Text
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string loadedScene;

        public static void LoadScene(string sceneName)
        {
            // Only records the name, while Unity by default unloads the current scene and loads
            // the named one.
            loadedScene = sceneName;
            Console.WriteLine("Scene loaded: " + sceneName);
        }
    }
}
