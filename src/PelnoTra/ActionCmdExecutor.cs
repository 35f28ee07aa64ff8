using System.Collections.Generic;

namespace PelnoTra
{
    // The commands a controller runs, head first: the head goes to the translator (the character,
    // whose FSM runs it) and is dropped once finished.
    public class ActionCmdExecutor
    {
        private List<ActionCmd> m_cmds = new List<ActionCmd>();
        private ActionCmd m_handedOver;

        public Character translator;

        public int Count { get { return m_cmds.Count; } }
        public ActionCmd head { get { return m_cmds.Count > 0 ? m_cmds[0] : null; } }

        public void Add(ActionCmd cmd)
        {
            m_cmds.Add(cmd);
        }

        // Drops the finished commands at the front.
        public void TrimHead()
        {
            while (m_cmds.Count > 0 && m_cmds[0].finished)
            {
                m_cmds.RemoveAt(0);
            }
        }

        // Commands not finished yet.
        public int GetCmdNum()
        {
            int num = 0;
            for (int i = 0; i < m_cmds.Count; ++i)
            {
                if (!m_cmds[i].finished)
                {
                    ++num;
                }
            }
            return num;
        }

        // Hands the head over to the translator once.
        public void Execute()
        {
            TrimHead();
            ActionCmd cmd = head;
            if (cmd != null && cmd != m_handedOver && translator != null)
            {
                m_handedOver = cmd;
                translator.TranslateActionCmd(cmd);
            }
        }

        // Finishes and drops every command.
        public void Clear()
        {
            for (int i = 0; i < m_cmds.Count; ++i)
            {
                m_cmds[i].Finish();
            }
            m_cmds.Clear();
        }
    }
}
