// Stand-in for the Unity engine: only what the plugin and its host use.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using UnityEngine.Events;

namespace UnityEngine
{
    public class GameObject
    {
        // Also guards each object's components: the plugin searches from thread-pool threads.
        private static readonly List<GameObject> objects = new();
        private readonly List<object> components = new();
        private readonly string name;
        private readonly GameObject parent;

        public GameObject(string name, GameObject parent = null)
        {
            this.name = name;
            this.parent = parent;
            lock (objects)
                objects.Add(this);
        }

        public bool activeSelf { get; private set; } = true;

        private bool activeInHierarchy => activeSelf && (parent == null || parent.activeInHierarchy);

        private string path => parent == null ? name : parent.path + "/" + name;

        public void SetActive(bool value) => activeSelf = value;

        // A name with '/' is a path through parents.
        public static GameObject Find(string name)
        {
            // This stub can be called from any thread under a lock, unlike Unity, which throws
            // when Find runs off the main thread.
            lock (objects)
                return objects.FirstOrDefault(gameObject => gameObject.activeInHierarchy && ("/" + gameObject.path).EndsWith("/" + name));
        }

        public T AddComponent<T>() where T : new()
        {
            T component = new T();
            lock (objects)
                components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            lock (objects)
                return components.OfType<T>().FirstOrDefault();
        }
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        private Action listeners;

        public void AddListener(Action call) => listeners += call;

        public void Invoke() => listeners?.Invoke();
    }
}

namespace UnityEngine.UI
{
    public class Button
    {
        public UnityEvent onClick { get; } = new();
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public enum LoadSceneMode
    {
        Single
    }

    public class SceneManager
    {
        /// <summary>
        /// This stub runs the loaded hook at once, inside the call, while Unity completes a
        /// LoadScene on the next frame.
        /// </summary>
        public static void LoadScene(string sceneName) => Internal_SceneLoaded(new Scene { name = sceneName }, LoadSceneMode.Single);

        // Hooked by name by the plugin; not inlined, so the patch takes.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Internal_SceneLoaded(Scene scene, LoadSceneMode mode)
        {
        }
    }
}
