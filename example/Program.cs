// The start: does Unity's part for the game in src/. Registers the scene builders, loads LoginScene,
// steps frames and runs typed commands read one a line (see Game.RunCommand).
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Example
{
    public static class Game
    {
        /// <summary>Seconds of game time per frame: 1/Application.targetFrameRate, or 1/30 when unset.</summary>
        public static float FrameTime { get { return Application.targetFrameRate > 0 ? 1f / Application.targetFrameRate : 1f / 30f; } }

        public static void RegisterScenes()
        {
            SceneManager.RegisterScene("LoginScene", Scenes.LoginScene);
            SceneManager.RegisterScene("GameScene", Scenes.GameScene);
        }

        /// <summary>Registers the scenes and loads LoginScene (its first frame runs).</summary>
        public static void Begin()
        {
            // The labels format numbers with the invariant culture, whatever the machine's locale.
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            RegisterScenes();
            SceneManager.LoadScene("LoginScene");
            Host.Frame(FrameTime);
        }

        /// <summary>Runs frames for that much game time, or until the game quits.</summary>
        public static void Wait(float seconds)
        {
            for (float t = 0f; t < seconds - 1e-4f && !Host.QuitRequested; t += FrameTime) Host.Frame(FrameTime);
        }

        /// <summary>Runs one typed command: click, tap, key, wait, show; '#' comments and blank lines do nothing.</summary>
        public static void RunCommand(string line, TextWriter output)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#")) return;
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            string rest = line.Substring(words[0].Length).Trim();
            switch (words[0])
            {
                case "click": Click(words, output); break;
                case "tap": Input.PressMouseButton(0); Host.Frame(FrameTime); break;
                case "key":
                    if (words.Length == 2 && Enum.TryParse(words[1], true, out KeyCode key)) { Input.PressKey(key); Host.Frame(FrameTime); }
                    else output.WriteLine("error: no key " + rest);
                    break;
                case "wait":
                    if (float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds)) Wait(seconds);
                    else output.WriteLine("error: wait needs seconds");
                    break;
                case "show": Show(rest, output); break;
                default: output.WriteLine("error: unknown command " + words[0]); break;
            }
        }

        /// <summary>Runs the program: the login scene, then every line of input until its end or a quit.</summary>
        public static void Run(TextReader input, TextWriter output)
        {
            Begin();
            string line;
            while (!Host.QuitRequested && (line = input.ReadLine()) != null) RunCommand(line, output);
        }

        /// <summary>click &lt;path&gt; &lt;Method&gt; [int]: what an NGUI button does; the path may hold spaces.</summary>
        static void Click(string[] words, TextWriter output)
        {
            int end = words.Length;
            object[] args = new object[0];
            if (end > 3 && int.TryParse(words[end - 1], out int number)) { args = new object[] { number }; end--; }
            if (end < 3) { output.WriteLine("error: click <path> <Method> [int]"); return; }
            string method = words[end - 1], path = string.Join(" ", words, 1, end - 2);
            GameObject go = GameObject.Find(path);
            if (go == null) { output.WriteLine("error: no active object at " + path); return; }
            Type[] types = args.Select(a => a.GetType()).ToArray();
            bool found = false;
            foreach (MonoBehaviour b in go.GetComponentsInChildren<MonoBehaviour>(true).Where(b => b.gameObject == go))
            {
                MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance, null, types, null);
                if (m == null) continue;
                found = true;
                try { m.Invoke(b, args); }
                catch (TargetInvocationException e) { output.WriteLine("error: " + e.InnerException); }
            }
            if (!found) output.WriteLine("error: no " + method + "(" + string.Join(",", types.Select(t => t.Name)) + ") on " + path);
        }

        /// <summary>show &lt;path&gt;: each active label at and under the object, by its path.</summary>
        static void Show(string path, TextWriter output)
        {
            GameObject go = GameObject.Find(path);
            if (go == null) { output.WriteLine("error: no active object at " + path); return; }
            foreach (UILabel label in go.GetComponentsInChildren<UILabel>(false))
                output.WriteLine(PathOf(label.transform) + ": " + label.text.Replace("\n", " | "));
        }

        static string PathOf(Transform t) { return t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name; }
    }

    static class Program
    {
        static void Main() { Game.Run(Console.In, Console.Out); }
    }
}
