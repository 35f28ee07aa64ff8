// Stand-in for the Unity player loop: the live scene, per-frame messages, coroutines and deferred destroys.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class EngineLoop
    {
        public static bool quitRequested;

        static readonly List<GameObject> s_roots = new List<GameObject>();
        static readonly List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
        static readonly List<KeyValuePair<Object, float>> s_destroys = new List<KeyValuePair<Object, float>>();
        internal static string s_pendingLevel;
        internal static bool s_endOfFrame;

        // One frame: Start for new components, FixedUpdate, Update, coroutines, LateUpdate,
        // end-of-frame coroutines, deferred destroys and level switch, then Time advances.
        public static void RunFrame()
        {
            foreach (MonoBehaviour mb in s_behaviours.ToArray())
            {
                if (mb.m_started || !mb.m_live || mb.m_destroyed) continue;
                mb.m_started = true;
                mb.CallMessage("Start");
            }
            // FixedUpdate is sent exactly once per frame here, while Unity sends it zero or more
            // times per frame to keep its fixed timestep.
            Broadcast("FixedUpdate");
            Broadcast("Update");
            ResumeCoroutines(false);
            Broadcast("LateUpdate");
            s_endOfFrame = true;
            ResumeCoroutines(true);
            s_endOfFrame = false;
            FlushDestroys();
            if (s_pendingLevel != null) SwitchLevel();
            Time.Advance();
        }

        public static void Run(int frames)
        {
            for (int i = 0; i < frames && !quitRequested; i++) RunFrame();
        }

        // Destroys everything and resets the clock, for a second boot in the same process.
        public static void Reset()
        {
            foreach (GameObject go in s_roots.ToArray()) go.DestroyNow();
            s_roots.Clear();
            s_behaviours.Clear();
            s_coroutines.Clear();
            s_destroys.Clear();
            s_pendingLevel = null;
            quitRequested = false;
            Application.loadedLevelName = "";
            LightmapSettings.lightmaps = new LightmapData[0];
            Time.Reset();
        }

        static void Broadcast(string message)
        {
            foreach (MonoBehaviour mb in s_behaviours.ToArray())
                if (mb.m_started && mb.m_live && !mb.m_destroyed) mb.CallMessage(message);
        }

        // Passes repeat so a coroutine waiting on another one resumes in the frame that one ends.
        static void ResumeCoroutines(bool endOfFrame)
        {
            bool stepped = true;
            while (stepped)
            {
                stepped = false;
                foreach (Coroutine c in s_coroutines.ToArray())
                {
                    if (c.m_done) continue;
                    if (c.m_owner.m_destroyed || !c.m_owner.gameObject.activeInHierarchy) { c.m_done = true; continue; }
                    if (c.waitsForEndOfFrame == endOfFrame && c.Ready()) { c.Step(); stepped = true; }
                }
            }
            s_coroutines.RemoveAll(c => c.m_done);
        }

        static void FlushDestroys()
        {
            var due = s_destroys.FindAll(p => p.Value <= Time.time);
            s_destroys.RemoveAll(p => p.Value <= Time.time);
            foreach (var p in due) p.Key.DestroyNow();
            s_behaviours.RemoveAll(mb => mb.m_destroyed);
        }

        /// <summary>
        /// The new level stays empty, unlike Unity, which loads the named scene's objects; only the
        /// roots marked DontDestroyOnLoad carry over, and the lightmaps are cleared.
        /// </summary>
        static void SwitchLevel()
        {
            foreach (GameObject go in s_roots.ToArray())
                if (!go.m_dontDestroy) go.DestroyNow();
            s_behaviours.RemoveAll(mb => mb.m_destroyed);
            Application.loadedLevelName = s_pendingLevel;
            LightmapSettings.lightmaps = new LightmapData[0];
            s_pendingLevel = null;
        }

        internal static void QueueDestroy(Object obj, float when) { s_destroys.Add(new KeyValuePair<Object, float>(obj, when)); }
        internal static void Register(MonoBehaviour mb) { s_behaviours.Add(mb); }
        internal static void AddCoroutine(Coroutine c) { s_coroutines.Add(c); }
        internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> match = null)
        {
            foreach (Coroutine c in s_coroutines)
                if (c.m_owner == (object)owner && (match == null || match(c))) c.m_done = true;
        }

        internal static void AddRoot(GameObject go) { if (!go.m_template && !s_roots.Contains(go)) s_roots.Add(go); }
        internal static void RemoveRoot(GameObject go) { s_roots.Remove(go); }
        internal static GameObject[] Roots() { return s_roots.ToArray(); }
    }
}
