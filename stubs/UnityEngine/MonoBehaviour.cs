// Stand-in for UnityEngine.MonoBehaviour: message methods found by reflection on the most-derived type, coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool m_awoken;
        internal bool m_live;      // OnEnable called and not yet OnDisable
        internal bool m_started;

        static readonly Dictionary<(Type, string), MethodInfo> s_methods = new Dictionary<(Type, string), MethodInfo>();

        // The first declaration found walking up from the most-derived type, as Unity does; only that one runs.
        internal static MethodInfo FindMessage(Type type, string name)
        {
            if (s_methods.TryGetValue((type, name), out var m)) return m;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (mi.Name == name && mi.GetParameters().Length <= 1 && !mi.IsGenericMethodDefinition) { m = mi; break; }
                if (m != null) break;
            }
            s_methods[(type, name)] = m;
            return m;
        }

        internal bool HasMessage(string name) { return FindMessage(GetType(), name) != null; }

        internal void CallMessage(string name, object arg = null)
        {
            MethodInfo m = FindMessage(GetType(), name);
            if (m == null) return;
            try
            {
                object[] args = m.GetParameters().Length == 0 ? null : new[] { arg };
                object r = m.Invoke(this, args);
                if (r is IEnumerator e && m_gameObject.activeInHierarchy) StartCoroutine(e);
            }
            catch (TargetInvocationException ex) { Debug.LogException(ex.InnerException ?? ex); }
            catch (Exception ex) { Debug.LogException(ex); }
        }

        internal void Reconcile()
        {
            if (m_destroyed || m_gameObject == null) return;
            if (!m_gameObject.activeInHierarchy)
            {
                if (m_live) { m_live = false; CallMessage("OnDisable"); EngineLoop.StopCoroutines(this); }
                return;
            }
            if (!m_awoken)
            {
                m_awoken = true;
                EngineLoop.Register(this);
                CallMessage("Awake");
                if (m_destroyed || !m_gameObject.activeInHierarchy) return;
            }
            bool want = m_enabled;
            if (want && !m_live) { m_live = true; CallMessage("OnEnable"); }
            else if (!want && m_live) { m_live = false; CallMessage("OnDisable"); }
        }

        internal void Teardown(bool wasActive)
        {
            if (m_live) { m_live = false; CallMessage("OnDisable"); }
            EngineLoop.StopCoroutines(this);
            if (m_awoken) CallMessage("OnDestroy");
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) return null;
            if (m_gameObject == null || !m_gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            var c = new Coroutine(this, routine);
            EngineLoop.AddCoroutine(c);
            c.Step();
            return c;
        }
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = FindMessage(GetType(), methodName);
            var e = (IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
            Coroutine c = StartCoroutine(e);
            if (c != null) c.m_methodName = methodName;
            return c;
        }
        public void StopCoroutine(Coroutine routine) { if (routine != null) routine.m_done = true; }
        public void StopCoroutine(IEnumerator routine) { EngineLoop.StopCoroutines(this, c => c.m_root == routine); }
        public void StopCoroutine(string methodName) { EngineLoop.StopCoroutines(this, c => c.m_methodName == methodName); }
        public void StopAllCoroutines() { EngineLoop.StopCoroutines(this); }


        public static void print(object message) { Debug.Log(message); }
    }
}
