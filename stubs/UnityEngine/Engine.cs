// Stand-in for the Unity engine's host side: the scenes by build index, the frame loop (Start once,
// then Update, coroutines and OnGUI on every enabled MonoBehaviour), scaled time and the input state.
// The player program registers the scenes and drives it; the scripts never call it directly.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static List<Coroutine> coroutines = new List<Coroutine>();
        static int pendingScene = -1;
        internal static double time;
        static int frameCount;

        public static int activeScene = -1;
        public static GameObject look;
        public static bool quit;
        public static bool networkOn = true;
        public static readonly List<string> labels = new List<string>();
        public static event Action sceneUnloaded;

        public static void Register(int buildIndex, Action build) { scenes[buildIndex] = build; }

        /// <summary>A new start of the device: time at its normal rate, the network up, no input.</summary>
        public static void Reset()
        {
            quit = false;
            networkOn = true;
            Time.timeScale = 1f;
            Input.Reset();
        }

        internal static void RequestLoad(int buildIndex) { pendingScene = buildIndex; }

        /// <summary>Drops the current scene's objects and builds scene n; statics survive.</summary>
        public static void Load(int buildIndex)
        {
            pendingScene = -1;
            objects.Clear();
            started.Clear();
            coroutines.Clear();
            labels.Clear();
            look = null;
            if (sceneUnloaded != null) sceneUnloaded();
            activeScene = buildIndex;
            scenes[buildIndex]();
        }

        /// <summary>A scene load asked for during a frame or a button's call happens now.</summary>
        public static void ApplyPendingLoad()
        {
            if (pendingScene >= 0) Load(pendingScene);
        }

        static List<MonoBehaviour> Running()
        {
            var list = new List<MonoBehaviour>();
            foreach (var o in objects.ToArray())
                if (o.activeSelf)
                    foreach (var c in o.Components)
                        if (c is MonoBehaviour m && m.enabled) list.Add(m);
            return list;
        }

        static void Call(MonoBehaviour m, string message)
        {
            MethodInfo method = m.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (method == null) return;
            try { method.Invoke(m, null); }
            catch (TargetInvocationException e) { LogException(e.InnerException); }
        }

        static void LogException(Exception e)
        {
            Console.WriteLine(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace.Split('\n')[0]);
        }

        /// <summary>One frame of 1/60 s: Start for scripts not yet started, Update, coroutines, OnGUI,
        /// then the one-frame keys go up and a scene load asked for in the frame happens.</summary>
        public static void Frame()
        {
            Time.deltaTime = Time.fixedDeltaTime * Time.timeScale;
            time += Time.deltaTime;
            frameCount++;
            Input.BeginFrame();
            foreach (var m in Running())
                if (started.Add(m)) Call(m, "Start");
            foreach (var m in Running())
                Call(m, "Update");
            var waiting = coroutines;
            coroutines = new List<Coroutine>();
            foreach (var co in waiting)
            {
                if (co.since == frameCount || (co.waiting != null && !co.waiting())) coroutines.Add(co);
                else Step(co);
            }
            labels.Clear();
            foreach (var m in Running())
                Call(m, "OnGUI");
            Input.EndFrame();
            ApplyPendingLoad();
        }

        /// <summary>Runs a coroutine to its next yield and decides when it goes on.</summary>
        internal static void Step(Coroutine co)
        {
            try
            {
                if (!co.routine.MoveNext()) return;
            }
            catch (Exception e) { LogException(e); return; }
            co.since = frameCount;
            object current = co.routine.Current;
            if (current is WaitForSeconds wait)
            {
                double until = time + wait.seconds;
                co.waiting = () => time >= until;
            }
            else if (current is AsyncOperation op)
                co.waiting = () => op.isDone;
            else
                co.waiting = null;
            coroutines.Add(co);
        }
    }

    public class YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
    }
}
