// Stands in for the Unity engine: only what the game's scripts and the start (example/) call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
#pragma warning disable CS0660, CS0661
    public abstract class Object
    {
        internal static readonly List<GameObject> live = new();

        internal abstract bool alive { get; }

        // As in the engine, a destroyed object equals null.
        public static bool operator ==(Object a, Object b) => a?.alive == true ? ReferenceEquals(a, b) : b?.alive != true;

        public static bool operator !=(Object a, Object b) => !(a == b);

        /// <summary>
        /// Takes effect at once and only for a GameObject; a component passed here stays, unlike
        /// Unity, which destroys either after the current frame's updates.
        /// </summary>
        public static void Destroy(Object obj) => live.Remove(obj as GameObject);

        public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;

        /// <summary>
        /// Components of inactive objects are included, unlike Unity, which skips them.
        /// </summary>
        public static T[] FindObjectsOfType<T>() where T : Object => live.Concat<Object>(live.SelectMany(o => o.components)).OfType<T>().ToArray();
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        internal bool kept;
        internal readonly List<Component> components = new();

        public GameObject() => live.Add(this);

        internal override bool alive => live.Contains(this);

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            component.Call("Awake");
            return component;
        }

        public void SendMessage(string methodName, object value = null)
        {
            foreach (var component in components.ToArray())
            {
                component.Call(methodName, value);
            }
        }

        public static void RunFrame()
        {
            foreach (var component in live.Where(o => o.activeSelf).SelectMany(o => o.components).ToArray().Where(c => c.alive))
            {
                if (!component.started)
                {
                    component.started = true;
                    component.Call("Start");
                }
                component.Call("Update");
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        internal bool started;

        public string tag => gameObject.tag;

        internal override bool alive => gameObject.alive;

        public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();

        // The engine calls its messages by name, private or public.
        internal void Call(string method, object value = null)
        {
            var found = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            found?.Invoke(this, found.GetParameters().Length == 0 ? null : new[] { value });
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Rigidbody : Component
    {
        public bool isKinematic, detectCollisions = true;
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public static class Time
    {
        public static float timeScale = 1f;
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public static class Application
    {
        public static event Action quitting;

        public static void Quit() => quitting?.Invoke();
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
    }
}

namespace UnityEngine.SceneManagement
{
    public record struct Scene(string name);

    public static class SceneManager
    {
        static Scene active;

        public static event Action<Scene> sceneLoaded;

        public static Scene GetActiveScene() => active;

        /// <summary>
        /// Loads and raises sceneLoaded within the call, while Unity finishes the load in the next
        /// frame.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            Object.live.RemoveAll(o => !o.kept);
            active = new Scene(sceneName);
            sceneLoaded?.Invoke(active);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Slider : Component
    {
        /// <summary>
        /// Unlike Unity's Slider, value is not clamped to minValue and maxValue.
        /// </summary>
        public float value, minValue, maxValue = 1f;
    }
}
