// Stand-in for Unity's coroutine machinery: Coroutine, the yield instructions, nested IEnumerators.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_seconds;
        public WaitForSeconds(float seconds) { m_seconds = seconds; }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour m_owner;
        internal readonly IEnumerator m_root;
        internal bool m_done;
        readonly Stack<IEnumerator> m_stack = new Stack<IEnumerator>();
        object m_wait;          // what the coroutine waits for: null = next frame
        float m_resumeAt;
        int m_yieldFrame;
        bool m_yieldAtEnd;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            m_owner = owner;
            m_root = routine;
            m_stack.Push(routine);
        }

        internal bool waitsForEndOfFrame { get { return m_wait is WaitForEndOfFrame; } }

        internal bool Ready()
        {
            switch (m_wait)
            {
                case WaitForSeconds _: return Time.frameCount > m_yieldFrame && Time.time >= m_resumeAt;
                case Coroutine c: return c.m_done;
                case WaitForEndOfFrame _: return !m_yieldAtEnd || Time.frameCount > m_yieldFrame;
                // Any other yielded object, such as an AsyncOperation, resumes on the next frame
                // here, while Unity waits until it completes.
                default: return Time.frameCount > m_yieldFrame;
            }
        }

        // Runs the coroutine up to its next yield.
        internal void Step()
        {
            while (!m_done && m_stack.Count > 0)
            {
                IEnumerator e = m_stack.Peek();
                bool moved;
                try { moved = e.MoveNext(); }
                catch (Exception ex) { Debug.LogException(ex); m_done = true; return; }
                if (m_done) return;
                if (!moved) { m_stack.Pop(); continue; }
                object y = e.Current;
                if (y is IEnumerator inner) { m_stack.Push(inner); continue; }
                m_wait = y;
                m_yieldFrame = Time.frameCount;
                m_yieldAtEnd = EngineLoop.s_endOfFrame;
                if (y is WaitForSeconds ws) m_resumeAt = Time.time + ws.m_seconds;
                return;
            }
            m_done = true;
        }
    }
}
