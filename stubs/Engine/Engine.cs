// Stand-in for Unity's engine: the frame loop and virtual clock that Unity's player runs
// (not a Unity API; the host program and the tests drive it).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 1f / 30f;
        public static bool QuitRequested;

        internal static double elapsed;
        internal static int frameCount;
        internal static DateTime startReal = DateTime.Now;
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static ConcurrentQueue<Action> posted = new ConcurrentQueue<Action>();

        public static DateTime Now => startReal + TimeSpan.FromSeconds(elapsed);

        public static void Reset(string dataPath)
        {
            foreach (GameObject go in objects)
            {
                go.destroyed = true;
                foreach (Component c in go.components)
                    c.destroyed = true;
            }
            objects.Clear();
            behaviours.Clear();
            coroutines.Clear();
            posted = new ConcurrentQueue<Action>();
            elapsed = 0;
            frameCount = 0;
            startReal = DateTime.Now;
            QuitRequested = false;
            Input.Reset();
            Directory.CreateDirectory(dataPath);
            Application.persistentDataPath = Path.GetFullPath(dataPath);
            PlayerPrefs.Load();
        }

        public static void Post(Action action)
        {
            posted.Enqueue(action);
        }

        public static void PressKey(KeyCode key)
        {
            Input.pending.Add(key);
        }

        public static void Pause(bool pause)
        {
            foreach (MonoBehaviour b in behaviours.ToArray())
                if (!b.destroyed)
                    Message(b, "OnApplicationPause", pause);
        }

        public static void Run(float seconds)
        {
            double end = elapsed + seconds - 1e-6;
            while (elapsed < end)
                Frame();
        }

        public static void Frame()
        {
            frameCount++;
            elapsed += FrameTime;
            Input.BeginFrame();

            int n = posted.Count;
            for (int i = 0; i < n && posted.TryDequeue(out Action action); i++)
                Guard(action);

            MonoBehaviour[] list = behaviours.ToArray();
            foreach (MonoBehaviour b in list)
            {
                if (!b.started && b.Live)
                {
                    b.started = true;
                    Message(b, "Start");
                }
            }
            foreach (MonoBehaviour b in list)
                if (b.started && b.Live)
                    Message(b, "Update");

            foreach (Coroutine c in coroutines.ToArray())
                if (c.Ready())
                    c.Step();

            coroutines.RemoveAll(c => c.done);
            behaviours.RemoveAll(b => b.destroyed);
            objects.RemoveAll(o => o.destroyed);
            Input.EndFrame();
            Thread.Sleep(2);
        }

        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        // Calls a Unity message (Awake, Start, Update, ...) declared on the behaviour's class, private or not.
        internal static object Message(MonoBehaviour b, string name, params object[] args)
        {
            Type type = b.GetType();
            if (!methods.TryGetValue((type, name), out MethodInfo m))
            {
                for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly,
                        null, Array.ConvertAll(args, a => a.GetType()), null);
                methods[(type, name)] = m;
            }
            if (m == null)
                return null;
            try
            {
                return m.Invoke(b, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
                return null;
            }
        }

        internal static void Guard(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }
    }
}
