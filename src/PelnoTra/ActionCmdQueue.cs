using System.Collections.Generic;

namespace PelnoTra
{
    // The input of a QActionCmdController: actions and passive actions waiting to become
    // executable.
    public class ActionCmdQueue
    {
        private Character m_host;
        private List<ActionCmd> m_input = new List<ActionCmd>();
        private List<ActionCmd> m_passiveInput = new List<ActionCmd>();

        public ActionCmdQueue(Character host)
        {
            m_host = host;
        }

        public int Count { get { return m_input.Count + m_passiveInput.Count; } }

        public void QueueAction(ActionCmd act)
        {
            m_input.Add(act);
        }

        public void QueuePassiveAction(ActionCmd act)
        {
            m_passiveInput.Add(act);
        }

        // Makes the input executable: the actions in their order, then the passive ones behind
        // them. A free Move lasts until the next action comes, so new input ends it.
        public void Process(QActionCmdController controller, float dt)
        {
            if (m_input.Count > 0)
            {
                controller.imp.TrimHead();
                ActionCmd head = controller.imp.head;
                if (head != null && head.id == (uint)ActionCmdId.Move)
                {
                    head.Finish();
                }
            }
            for (int i = 0; i < m_input.Count; ++i)
            {
                controller.QueueActionImmediately(m_input[i]);
            }
            for (int i = 0; i < m_passiveInput.Count; ++i)
            {
                controller.QueueActionImmediately(m_passiveInput[i]);
            }
        }

        public void ClearInput()
        {
            m_input.Clear();
            m_passiveInput.Clear();
        }
    }
}
