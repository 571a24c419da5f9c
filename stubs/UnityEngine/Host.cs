// Stand-in for the engine's player loop and static services: the frame, Time, Input, Screen,
// PlayerPrefs, Application, SceneManager and Debug. Members marked "Host" are the engine's own part,
// called by the example and the tests; the scripts never call them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> Scene = new List<GameObject>();
        internal static readonly List<Object> Doomed = new List<Object>();
        static readonly List<(float due, Action act)> timers = new List<(float, Action)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static float clock;

        // Host: the objects now in the scene.
        public static IReadOnlyList<GameObject> Objects => Scene;

        // Host: keeps a built object, with its children, out of the scene: a prefab.
        public static void Prefab(GameObject original)
        {
            foreach (GameObject g in original.Tree()) Scene.Remove(g);
        }

        // Host: runs one frame of 0.02 s.
        public static void Frame()
        {
            List<MonoBehaviour> starting;
            while ((starting = Scripts().Where(s => !s.started).ToList()).Count > 0)
                foreach (MonoBehaviour script in starting)
                {
                    script.started = true;
                    Call(script, "Start");
                }
            if (Time.timeScale > 0)
            {
                Each("FixedUpdate");
                foreach (Rigidbody body in Live<Rigidbody>())
                    body.Step(Time.deltaTime);
            }
            Each("Update");
            clock += Time.deltaTime;
            for (int i = timers.FindIndex(t => t.due <= clock); i >= 0; i = timers.FindIndex(t => t.due <= clock))
            {
                Action act = timers[i].act;
                timers.RemoveAt(i);
                act();
            }
            foreach (Object doomed in Doomed.ToList()) doomed.Kill();
            Doomed.Clear();
            if (SceneManager.requested is int level) Load(level);
            Input.EndFrame();
        }

        // Host: loads a level now, as at a frame's end (a script's request waits for the end of its frame).
        public static void Load(int level)
        {
            foreach (GameObject g in Scene.ToList()) g.Kill();
            timers.Clear();
            Doomed.Clear();
            SceneManager.requested = null;
            SceneManager.loaded = level;
            Input.EndFrame();
            Debug.Log("level " + level);
            if (SceneManager.builders.TryGetValue(level, out Action build)) build();
        }

        // The components of that kind on active scene objects, as they are now.
        internal static List<T> Live<T>() => Scene.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<T>()).ToList();

        static List<MonoBehaviour> Scripts() => Live<MonoBehaviour>().Where(s => s.enabled).ToList();

        static void Each(string method)
        {
            foreach (MonoBehaviour script in Scripts().Where(s => s.started))
                if (script.enabled && script.gameObject.activeInHierarchy) Call(script, method);
        }

        internal static void Later(float seconds, Action act) => timers.Add((clock + seconds, act));

        // Calls a script's method, public or not, if it has one; a script's error is written and the frame goes on.
        internal static void Call(MonoBehaviour script, string name, params object[] args)
        {
            if (!methods.TryGetValue((script.GetType(), name), out MethodInfo method))
                methods[(script.GetType(), name)] = method = script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try { method?.Invoke(script, method.GetParameters().Length == 0 ? null : args); }
            catch (TargetInvocationException e) { Debug.Log($"{script.GetType().Name}.{name}: {e.InnerException.GetType().Name}: {e.InnerException.Message}"); }
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime => 0.02f * timeScale;
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        static bool held, down, up;
        static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        // Host sets the tilt.
        public static Vector3 acceleration;

        public static bool GetMouseButtonDown(int button) => down;
        public static bool GetMouseButton(int button) => held;
        public static bool GetMouseButtonUp(int button) => up;
        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
        public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);

        // Host: the screen pressed and let go, a key pressed, an axis set. Down and up hold for one frame.
        public static void Press() => held = down = true;
        public static void Release() { held = false; up = true; }
        public static void PressKey(KeyCode key) => keysDown.Add(key);
        public static void SetAxis(string axisName, float value) => axes[axisName] = value;

        internal static void EndFrame()
        {
            down = up = false;
            keysDown.Clear();
        }
    }

    public static class Screen
    {
        // Host sets the size.
        public static int width = 1280, height = 720;
    }

    // Kept in a small text file in the working folder, read at the next start.
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";
        static readonly Dictionary<string, int> prefs = File.Exists(FileName)
            ? File.ReadAllLines(FileName).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        public static int GetInt(string key) => prefs.GetValueOrDefault(key);
        public static void SetInt(string key, int value) => prefs[key] = value;
        public static bool HasKey(string key) => prefs.ContainsKey(key);
        public static void Save() => File.WriteAllLines(FileName, prefs.Select(p => p.Key + "=" + p.Value));

        // Host: all keys, and a clean start for the tests.
        public static IReadOnlyDictionary<string, int> All => prefs;
        public static void DeleteAll() => prefs.Clear();
    }

    public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        // Host sets the network.
        public static NetworkReachability internetReachability;
        public static int loadedLevel => SceneManager.loaded;
        public static void LoadLevel(int index) => SceneManager.LoadScene(index);
        public static void OpenURL(string url) => Debug.Log("open " + url);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        internal static int loaded;
        internal static int? requested;
        internal static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();

        // Loads the level at the end of the frame.
        public static void LoadScene(int sceneBuildIndex) => requested = sceneBuildIndex;

        // Host: the builder that makes a level's objects.
        public static void Register(int level, Action build) => builders[level] = build;
    }
}
