// Stand-in for the Unity engine and the maker's UnityLibs library: only what QueryStack calls.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        public GameObject gameObject;
    }

    public class GameObject
    {
        public static List<GameObject> scene = new List<GameObject>();
        private MonoBehaviour component;

        public GameObject(Type type)
        {
            component = (MonoBehaviour)Activator.CreateInstance(type);
            component.gameObject = this;
            scene.Add(this);
            send("Awake");
        }

        /// <summary>
        /// In this stub a component of another type throws, while Unity returns null.
        /// </summary>
        public T GetComponent<T>() { return (T)(object)component; }

        public static void frame() { foreach (GameObject GO in scene.ToArray()) GO.send("Update"); }

        /// <summary>
        /// Only non-public Awake and Update methods run in this stub, while Unity also calls public
        /// ones.
        /// </summary>
        private void send(string message) { component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null); }
    }
}

namespace UnityLibs
{
    using UnityEngine;

    public static class PrefabFactory
    {
        public static GameObject create(string path, string name, GameObject parent, bool active) { return new GameObject(Type.GetType(path.Substring(path.LastIndexOf('/') + 1))); }
    }

    public static class Logger
    {
        public static void info(string message) { Console.WriteLine(message); }
    }

    public static class DelayedDestroy
    {
        public static void destroy(GameObject GO, float delay) { GameObject.scene.Remove(GO); }
    }
}
