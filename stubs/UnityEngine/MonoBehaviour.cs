// Stand-in for UnityEngine.MonoBehaviour: message methods found by reflection on the most-derived type, coroutines.
using System;
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool m_awoken;
        internal bool m_live;      // OnEnable called and not yet OnDisable
        internal bool m_started;

        internal void CallMessage(string name)
        {
            if (SendToScript(name) is IEnumerator e && m_gameObject.activeInHierarchy) StartCoroutine(e);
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

        internal void Teardown()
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
        public void StopCoroutine(Coroutine routine) { if (routine != null) routine.m_done = true; }
        public void StopCoroutine(IEnumerator routine) { EngineLoop.StopCoroutines(this, c => c.m_root == routine); }
        public void StopAllCoroutines() { EngineLoop.StopCoroutines(this); }
    }
}
