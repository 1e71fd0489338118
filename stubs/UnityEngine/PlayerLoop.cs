// Stand-in for the Unity player loop: the scenes that the host registered (their build order), the loaded
// scene's objects, and the frames that run Awake, Start, Update, Invoke and scene loads.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        public const float Step = 0.25f;
        internal const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        internal static readonly List<(string name, Action build)> Scenes = new List<(string name, Action build)>();
        public static readonly List<GameObject> Objects = new List<GameObject>();
        internal static int ActiveScene = -1;

        static readonly List<(MonoBehaviour behaviour, string method, float time)> invokes = new List<(MonoBehaviour behaviour, string method, float time)>();
        static float time;
        internal static string pending;

        public static void Register(string name, Action build)
        {
            Scenes.Add((name, build));
        }

        // Destroys the old scene's objects, makes the new scene's, then runs every Awake, then every Start.
        public static void Load(string name)
        {
            Objects.Clear();
            invokes.Clear();
            ActiveScene = Scenes.FindIndex(scene => scene.name == name);
            // A name that was never registered gives index -1 and throws here, where Unity logs an
            // error and loads nothing.
            Scenes[ActiveScene].build();
            MonoBehaviour[] behaviours = Objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToArray();
            foreach (MonoBehaviour behaviour in behaviours)
            {
                Call(behaviour, "Awake");
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                Call(behaviour, "Start");
            }
        }

        public static void Frame()
        {
            // Each frame moves the clock by a fixed quarter second times timeScale, where Unity's
            // frame time varies.
            time += Step * Time.timeScale;
            foreach (MonoBehaviour behaviour in Objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToArray())
            {
                if (behaviour.gameObject.activeInHierarchy)
                {
                    Call(behaviour, "Update");
                }
            }
            foreach (var due in invokes.Where(invoke => invoke.time <= time).ToArray())
            {
                invokes.Remove(due);
                Call(due.behaviour, due.method);
            }
            if (pending != null)
            {
                string name = pending;
                pending = null;
                Load(name);
            }
        }

        public static void Run(int seconds)
        {
            for (int i = 0; i < seconds / Step; i++)
            {
                Frame();
            }
        }

        internal static void Invoke(MonoBehaviour behaviour, string method, float delay)
        {
            invokes.Add((behaviour, method, time + delay));
        }

        static void Call(MonoBehaviour behaviour, string method)
        {
            behaviour.GetType().GetMethod(method, Flags)?.Invoke(behaviour, null);
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
    }

    public static class Application
    {
        public static int loadedLevel => PlayerLoop.ActiveScene;

        public static void LoadLevel(int index)
        {
            PlayerLoop.pending = PlayerLoop.Scenes[index].name;
        }

        public static void OpenURL(string url)
        {
            // Prints the URL instead of opening it.
            Console.WriteLine("open " + url);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        // Takes effect at the end of the current frame, as in Unity.
        public static void LoadScene(string sceneName)
        {
            PlayerLoop.pending = sceneName;
        }

        public static Scene GetActiveScene()
        {
            return new Scene { name = PlayerLoop.Scenes[PlayerLoop.ActiveScene].name };
        }
    }
}
