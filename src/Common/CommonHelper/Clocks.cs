using System;
using UnityEngine;

namespace Common.CommonHelper
{
    // An alarm of a fixed length on the game clock: SetAlarm starts it, OverTime tells when it has run
    // out, Tick runs the over callback once when it does.
    public class Clocks
    {
        private float m_interval;
        private float m_startTime;
        private bool m_started;
        private Action m_startCallback;
        private Action m_overCallback;

        public Clocks(float interval, bool startNow, Action startCallback, Action overCallback)
        {
            m_interval = interval;
            m_startCallback = startCallback;
            m_overCallback = overCallback;
            if (startNow)
            {
                SetAlarm();
            }
        }

        public void SetAlarm()
        {
            m_startTime = Time.time;
            m_started = true;
            if (m_startCallback != null)
            {
                m_startCallback();
            }
        }

        public void StopAlarm()
        {
            m_started = false;
        }

        public bool OverTime()
        {
            return m_started && Time.time - m_startTime >= m_interval;
        }

        // True when the alarm ran out on this tick; its callback has then run and the alarm is stopped.
        public bool Tick()
        {
            if (!OverTime())
            {
                return false;
            }
            m_started = false;
            if (m_overCallback != null)
            {
                m_overCallback();
            }
            return true;
        }
    }
}
