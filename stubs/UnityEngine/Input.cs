// Stand-in for the Unity engine's input, time and device services (Input, Time, Physics, Debug, GUI,
// Screen, PlayerPrefs, Application, SystemInfo, Microphone and the Android bridge): only the members
// the lab's scripts call. The player sets what the device would report.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0, A = 97, C = 99, D = 100, E = 101, S = 115, V = 118, W = 119,
        Mouse0 = 323, Mouse1 = 324, Mouse2 = 325,
        JoystickButton0 = 330, JoystickButton1 = 331, JoystickButton2 = 332, JoystickButton3 = 333,
        Joystick1Button2 = 352,
    }

    public class Gyroscope
    {
        public bool enabled;
        public Quaternion attitude = Quaternion.identity;
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> once = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> pending = new HashSet<KeyCode>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static Gyroscope device;

        /// <summary>The key is down during the next frame only.</summary>
        public static void Press(KeyCode key) { pending.Add(key); once.Add(key); }
        public static void Hold(KeyCode key) { pending.Add(key); }
        public static void Release(KeyCode key) { held.Remove(key); }
        public static void SetAxis(string axisName, float value) { axes[axisName] = value; }
        public static void SetGyro(Vector3 attitude) { device = new Gyroscope { attitude = Quaternion.Euler(attitude) }; }
        internal static bool hasGyro { get { return device != null; } }

        internal static void Reset()
        {
            held.Clear();
            down.Clear();
            once.Clear();
            pending.Clear();
            axes.Clear();
            device = null;
        }

        internal static void BeginFrame()
        {
            down.Clear();
            foreach (var k in pending)
                if (held.Add(k)) down.Add(k);
            pending.Clear();
        }

        internal static void EndFrame()
        {
            foreach (var k in once) held.Remove(k);
            once.Clear();
        }

        public static bool GetKey(KeyCode key) { return held.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
        public static bool GetMouseButton(int button) { return held.Contains(KeyCode.Mouse0 + button); }
        public static bool anyKey { get { return held.Count > 0; } }
        public static float GetAxis(string axisName) { float v; return axes.TryGetValue(axisName, out v) ? v : 0f; }

        /// <summary>The letters of the keys that went down this frame.</summary>
        public static string inputString
        {
            // Only keys from A up to lowercase z that went down give characters, and here only A,
            // C, D, E, S, V and W exist. Unity's inputString carries every character typed in the
            // frame, including digits, backspace and return.
            get
            {
                string s = "";
                foreach (var k in down)
                    if (k >= KeyCode.A && k <= (KeyCode)122) s += (char)k;
                return s;
            }
        }

        /// <summary>
        /// Without SetGyro each read makes a new Gyroscope, so setting enabled on it is lost. Unity
        /// hands back the device's one gyroscope.
        /// </summary>
        public static Gyroscope gyro { get { return device ?? new Gyroscope(); } }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime;
        public static float fixedDeltaTime = 1f / 60f;
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point;
    }

    public static class Physics
    {
        /// <summary>No geometry: the ray hits the object that the user is looking at, if it is active.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            GameObject target = Engine.look;
            if (target == null || !target.activeSelf || !Engine.objects.Contains(target)) return false;
            hitInfo.collider = target.GetComponent<Collider>();
            // The hit point is the object's position, and the ray and distance are ignored. Unity
            // gives the point where the ray meets the collider.
            hitInfo.point = target.transform.position;
            return true;
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
    }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
    }

    public static class GUI
    {
        public static void Label(Rect position, string text) { Engine.labels.Add(text); }
        public static void Label(Rect position, string text, GUIStyle style) { Engine.labels.Add(text); }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    /// <summary>Kept in a file (LAB_PREFS, default prefs.txt in the user's local data folder), so a
    /// second start sees what the first saved.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;
        static string loadedFrom;

        static string path
        {
            get
            {
                return Environment.GetEnvironmentVariable("LAB_PREFS") ?? Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CircuitLab", "prefs.txt");
            }
        }

        static Dictionary<string, string> Values()
        {
            if (values != null && loadedFrom == path) return values;
            values = new Dictionary<string, string>();
            loadedFrom = path;
            if (File.Exists(path))
                foreach (var line in File.ReadAllLines(path))
                {
                    int tab = line.IndexOf('\t');
                    if (tab > 0) values[line.Substring(0, tab)] = line.Substring(tab + 1);
                }
            return values;
        }

        public static bool HasKey(string key) { return Values().ContainsKey(key); }

        /// <summary>
        /// Each SetInt rewrites the whole file at once. Unity keeps changes in memory and writes
        /// them on PlayerPrefs.Save or when the application quits.
        /// </summary>
        public static void SetInt(string key, int value)
        {
            Values()[key] = value.ToString();
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            var lines = new List<string>();
            foreach (var kv in values) lines.Add(kv.Key + "\t" + kv.Value);
            File.WriteAllLines(path, lines);
        }
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        public static void Quit() { Engine.quit = true; }
        public static NetworkReachability internetReachability
        {
            get { return Engine.networkOn ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable; }
        }
    }

    public static class SystemInfo
    {
        public static bool supportsGyroscope { get { return Input.hasGyro; } }
    }

    public static class Microphone
    {
        /// <summary>
        /// Always one fixed device name here, while Unity lists the microphones actually attached.
        /// </summary>
        public static string[] devices { get { return new[] { "Microphone" }; } }
    }

    /// <summary>The Android bridge: there is no Android side here, so a call starts nothing and is only
    /// logged. Recognised text comes back by the player's `say`.</summary>
    public class AndroidJavaObject
    {
        readonly string className;
        public AndroidJavaObject(string className) { this.className = className; }
        public T GetStatic<T>(string fieldName) where T : AndroidJavaObject
        {
            return (T)new AndroidJavaObject(className + "." + fieldName);
        }
        public void Call(string methodName, params object[] args) { Debug.Log("android: " + className + "." + methodName + "()"); }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
