// Stand-in for Unity's player loop: whoever drives the game (tests, the example) calls Engine.Step once a frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> AllObjects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> Behaviours = new List<MonoBehaviour>();
        internal static double TimeD;
        internal static double UnscaledTimeD;

        /// <summary>
        /// Runs one frame: Start once before a behaviour's first Update, then Update, coroutines and
        /// LateUpdate for active and enabled behaviours.
        /// </summary>
        public static void Step(float deltaTime)
        {
            Time.frameCount++;
            Time.unscaledDeltaTime = deltaTime;
            Time.deltaTime = deltaTime * Time.timeScale;
            UnscaledTimeD += deltaTime;
            TimeD += Time.deltaTime;
            Time.time = (float)TimeD;
            Time.unscaledTime = (float)UnscaledTimeD;

            MonoBehaviour[] frame = Behaviours.ToArray();
            foreach (MonoBehaviour b in frame)
            {
                if (IsRunning(b) && !b._started)
                {
                    b._started = true;
                    b.CallMessage("Start");
                }
            }
            foreach (MonoBehaviour b in frame)
            {
                if (IsRunning(b) && b._started)
                {
                    b.CallMessage("Update");
                }
            }
            foreach (MonoBehaviour b in frame)
            {
                if (!b._destroyed && b.gameObject.activeInHierarchy)
                {
                    foreach (Coroutine c in b._coroutines.ToArray())
                    {
                        c.Advance();
                    }
                }
            }
            foreach (MonoBehaviour b in frame)
            {
                if (IsRunning(b) && b._started)
                {
                    b.CallMessage("LateUpdate");
                }
            }
        }

        /// <summary>Runs frames of the given length until the given scaled time has passed.</summary>
        public static void Run(float seconds, float deltaTime = 0.02f)
        {
            double end = TimeD + seconds - 1e-6;
            while (TimeD < end)
            {
                Step(deltaTime);
            }
        }

        /// <summary>Empties the scene and resets the clock.</summary>
        public static void Reset()
        {
            // No callbacks run: the old scene simply stops existing.
            foreach (GameObject go in AllObjects)
            {
                foreach (Component c in go.Components)
                {
                    c._destroyed = true;
                }
                go._destroyed = true;
            }
            AllObjects.Clear();
            Behaviours.Clear();
            TimeD = 0.0;
            UnscaledTimeD = 0.0;
            Time.time = 0.0f;
            Time.unscaledTime = 0.0f;
            Time.deltaTime = 0.0f;
            Time.unscaledDeltaTime = 0.0f;
            Time.timeScale = 1.0f;
            Time.frameCount = 0;
        }

        internal static bool IsRunning(MonoBehaviour b)
        {
            return !b._destroyed && b._awoken && b.enabled && b.gameObject.activeInHierarchy;
        }

        /// <summary>Awake once, then OnEnable while the behaviour is enabled and its object active.</summary>
        internal static void Awaken(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if ((object)mb == null || mb._destroyed)
            {
                return;
            }
            if (!mb._awoken)
            {
                mb._awoken = true;
                mb.CallMessage("Awake");
            }
            if (!mb._destroyed && mb.enabled && mb.gameObject.activeInHierarchy)
            {
                mb.CallMessage("OnEnable");
            }
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float unscaledDeltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float unscaledTime { get; internal set; }
        public static float timeScale { get; set; } = 1.0f;
        public static int frameCount { get; internal set; }
    }
}
