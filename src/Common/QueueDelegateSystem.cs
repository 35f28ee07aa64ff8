using System;
using System.Collections.Generic;
using Common.CommonHelper;

namespace Common
{
    // A list of steps ticked one at a time. Entering a step runs its do-func once and starts its
    // timer; each tick then polls its condition (true or no condition: go to the next step) and its
    // timer, whose callback is followed by what TimeOverCallBack says. After the last step the
    // system ends.
    public class QueueDelegateSystem
    {
        public enum TimeOverCallBack
        {
            DEFAULT,    // the callback alone decides what comes next
            DONEXT,     // then go to the next step
            DOTIMER,    // then start the timer again
        }

        public class TimeOveredClock
        {
            public Clocks clock;
            public TimeOverCallBack callBack;

            public TimeOveredClock(Clocks clock, TimeOverCallBack callBack)
            {
                this.clock = clock;
                this.callBack = callBack;
            }
        }

        private class Step
        {
            public Action doFunc;
            public TimeOveredClock timer;
            public Func<bool> condition;
        }

        private List<Step> m_steps = new List<Step>();
        private int m_current = -1;
        private bool m_enterPending;
        private bool m_ended = true;

        // Index of the step that comes after the current one.
        public int nextLoopExecutedPosition
        {
            get { return m_current + 1; }
        }

        public bool isEnded
        {
            get { return m_ended; }
        }

        public void AddFuncToLoop(Action doFunc, TimeOveredClock timer = null, Func<bool> condition = null)
        {
            m_steps.Add(new Step { doFunc = doFunc, timer = timer, condition = condition });
        }

        // Starts over from the first step.
        public void BeginTickQueueDelegateSystem()
        {
            DoTargetFunc(0);
        }

        public void EndTickQueueDelegateSystem()
        {
            m_ended = true;
            m_enterPending = false;
        }

        public void DoNextFunc()
        {
            DoTargetFunc(m_current + 1);
        }

        public void DoFuncAgain()
        {
            DoTargetFunc(m_current);
        }

        public void DoTargetFunc(int index)
        {
            if (index < 0 || index >= m_steps.Count)
            {
                EndTickQueueDelegateSystem();
                return;
            }
            m_current = index;
            m_enterPending = true;
            m_ended = false;
        }

        public void TickQueueDelegateSystem()
        {
            if (m_ended)
            {
                return;
            }

            Step step = m_steps[m_current];
            if (m_enterPending)
            {
                m_enterPending = false;
                if (step.timer != null && step.timer.clock != null)
                {
                    step.timer.clock.SetAlarm();
                }
                if (step.doFunc != null)
                {
                    step.doFunc();
                }
                // The do-func may have moved or ended the queue itself.
                if (m_ended || m_enterPending)
                {
                    return;
                }
            }

            if (step.condition == null || step.condition())
            {
                if (step.timer != null && step.timer.clock != null)
                {
                    step.timer.clock.StopAlarm();
                }
                DoNextFunc();
                return;
            }

            if (step.timer != null && step.timer.clock != null && step.timer.clock.Tick())
            {
                if (m_ended || m_enterPending)
                {
                    return;
                }
                switch (step.timer.callBack)
                {
                    case TimeOverCallBack.DONEXT:
                        DoNextFunc();
                        break;
                    case TimeOverCallBack.DOTIMER:
                        step.timer.clock.SetAlarm();
                        break;
                }
            }
        }
    }
}
