// Stand-in for Unity's runtime services: Time, Input, Application, Screen, QualitySettings, Debug,
// Resources, yield instructions and the components src/ uses (Camera, Light, Animator, AudioSource,
// Collider, NavMeshAgent), all headless.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get { return (float)Host.clock; } }
    }

    public enum KeyCode
    {
        None, Backspace, Tab, Return, Escape, Space,
        Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow, DownArrow, RightArrow, LeftArrow
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        static readonly HashSet<int> buttons = new HashSet<int>();

        public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
        public static bool GetMouseButtonDown(int button) { return buttons.Contains(button); }

        /// <summary>Host: the key is down during the next frame only.</summary>
        public static void PressKey(KeyCode key) { keys.Add(key); }
        /// <summary>Host: the mouse button is down during the next frame only.</summary>
        public static void PressMouseButton(int button) { buttons.Add(button); }
        internal static void Clear() { keys.Clear(); buttons.Clear(); }
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static int targetFrameRate = -1;
        public static string persistentDataPath = Path.Combine(AppContext.BaseDirectory, "PersistentData");

        public static void Quit() { Debug.Log("Application.Quit"); Host.QuitRequested = true; }
        public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
    }

    public static class SleepTimeout { public const int NeverSleep = -1; public const int SystemSetting = -2; }
    public static class Screen { public static int sleepTimeout = SleepTimeout.SystemSetting; }
    public static class QualitySettings { public static int vSyncCount = 1; }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute { }

    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    public static class Resources
    {
        /// <summary>Reads Resources/&lt;path&gt;.json (or .txt) beside the program; null when absent.</summary>
        public static T Load<T>(string path) where T : Object
        {
            foreach (string ext in new[] { ".json", ".txt" })
            {
                string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ext);
                if (File.Exists(file) && typeof(T).IsAssignableFrom(typeof(TextAsset)))
                    return (T)(Object)new TextAsset { name = Path.GetFileName(path), text = File.ReadAllText(file) };
            }
            return null;
        }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public abstract class CustomYieldInstruction : YieldInstruction
    {
        public abstract bool keepWaiting { get; }
    }

    /// <summary>The main camera is the first active one tagged "MainCamera"; viewport mapping is identity.</summary>
    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                foreach (GameObject go in Host.objects)
                    if (!go.destroyed && go.activeInHierarchy && go.tag == "MainCamera" && go.GetComponent<Camera>() != null)
                        return go.GetComponent<Camera>();
                return null;
            }
        }
        public Vector3 WorldToViewportPoint(Vector3 position) { return position; }
        public Vector3 ViewportToWorldPoint(Vector3 position) { return position; }
    }

    public class Light : Behaviour { public Color color = Color.white; }

    /// <summary>Records the state it was last told to play.</summary>
    public class Animator : Behaviour
    {
        public string currentState;
        public void Play(string stateName) { currentState = stateName; }
        public void CrossFadeInFixedTime(string stateName, float fixedTransitionDuration, int layer = -1, float fixedTimeOffset = 0f) { currentState = stateName; }
    }

    /// <summary>No sound device: says what it plays and at what volume, and counts the times it was played.</summary>
    public class AudioSource : Behaviour
    {
        float level = 1f;
        public int playCount;
        public bool isPlaying { get { return playCount > 0; } }
        public float volume
        {
            get { return level; }
            set { if (level != value) Debug.Log("AudioSource '" + name + "' volume " + value); level = value; }
        }
        public void Play() { playCount++; Debug.Log("AudioSource '" + name + "' plays"); }
    }

    public class Collider : Behaviour { }
    public class BoxCollider : Collider { }
}

namespace UnityEngine.AI
{
    /// <summary>Moves its transform straight toward the destination at speed while enabled.</summary>
    public class NavMeshAgent : MonoBehaviour
    {
        public float speed = 3.5f;
        public Vector3 destination;
        bool hasPath;

        public bool SetDestination(Vector3 target)
        {
            destination = target;
            hasPath = true;
            return true;
        }

        void Update()
        {
            if (hasPath) transform.position = Vector3.MoveTowards(transform.position, destination, speed * Time.deltaTime);
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour { }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Host: the builder that creates a scene's objects when it loads.</summary>
        public static void RegisterScene(string name, Action build) { Host.scenes[name] = build; }

        /// <summary>Loads the scene at the start of the next frame, dropping all but DontDestroyOnLoad objects.</summary>
        public static void LoadScene(string sceneName)
        {
            if (!Host.scenes.ContainsKey(sceneName)) throw new ArgumentException("Scene '" + sceneName + "' couldn't be loaded");
            Host.pendingScene = sceneName;
        }
    }
}
