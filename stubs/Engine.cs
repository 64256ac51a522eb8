// Stand-in for Unity's scene loading and frame loop, driven by the example and the tests: a table of
// scene builders, Awake and Start on new behaviours, Invoke and coroutine steps, and LoadLevel.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        const int FrameMilliseconds = 20;
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        public static readonly List<GameObject> Objects = new List<GameObject>();
        public static string Scene { get; private set; }
        internal static readonly List<MonoBehaviour> Fresh = new List<MonoBehaviour>();
        internal static string Next;
        static readonly List<(MonoBehaviour owner, long due, Action run)> timers = new List<(MonoBehaviour, long, Action)>();
        static long now;

        public static void Load(string name)
        {
            Next = null;
            Objects.ToList().ForEach(Object.Destroy);
            Scene = name;
            Console.WriteLine("scene " + name);
            if (Scenes.TryGetValue(name, out var build)) build();
            StartFresh();
        }

        public static void Wait(double seconds)
        {
            long end = now + Milliseconds(seconds);
            while (now < end) Frame();
        }

        public static void Frame()
        {
            now += FrameMilliseconds;
            StartFresh();
            var due = timers.Where(t => t.due <= now).OrderBy(t => t.due).ToList();
            timers.RemoveAll(due.Contains);
            foreach (var t in due.Where(t => t.owner)) t.run();
            if (Next != null) Load(Next);
        }

        internal static void Schedule(MonoBehaviour owner, double seconds, Action run) =>
            timers.Add((owner, now + Milliseconds(seconds), run));

        // Runs a coroutine to its next yield; WaitForSeconds resumes it then, anything else next frame.
        internal static void Step(MonoBehaviour owner, IEnumerator routine)
        {
            if (!routine.MoveNext()) return;
            double seconds = routine.Current is WaitForSeconds wait ? wait.seconds : 0.001;
            Schedule(owner, seconds, () => Step(owner, routine));
        }

        static long Milliseconds(double seconds) => (long)Math.Round(seconds * 1000);

        /// <summary>
        /// Unlike Unity, which calls Awake inside AddComponent, this stub defers Awake and Start to
        /// the end of Load or the next Frame, and calls them on inactive objects too.
        /// </summary>
        static void StartFresh()
        {
            var fresh = Fresh.Where(m => m).ToList();
            Fresh.Clear();
            foreach (string message in new[] { "Awake", "Start" })
                foreach (var m in fresh) Method(m, message)?.Invoke(m, null);
        }

        internal static System.Reflection.MethodInfo Method(object target, string name) =>
            target.GetType().GetMethod(name, System.Reflection.BindingFlags.Instance
                | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
    }
}
