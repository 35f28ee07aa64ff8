namespace PelnoTra
{
    // Runs a character's commands one after another.
    public class ActionCmdController
    {
        protected ActionCmdExecutor m_imp = new ActionCmdExecutor();

        public ActionCmdExecutor imp { get { return m_imp; } }

        // The character whose FSM runs the commands.
        public void SetActionCmdTranslator(Character translator)
        {
            m_imp.translator = translator;
        }

        public virtual bool IsActionExecuting()
        {
            return m_imp.Count > 0;
        }

        public virtual int GetActionNum()
        {
            return m_imp.GetCmdNum();
        }

        public virtual bool QueueAction(ActionCmd act)
        {
            m_imp.Add(act);
            return true;
        }

        public virtual bool QueuePassiveAction(ActionCmd act)
        {
            return QueueAction(act);
        }

        // Ends the command being run; false when there is none.
        public virtual bool StopAction()
        {
            m_imp.TrimHead();
            ActionCmd cmd = m_imp.head;
            if (cmd == null)
            {
                return false;
            }
            cmd.Finish();
            return true;
        }

        public void Clear()
        {
            m_imp.Clear();
        }

        // Hands the next command over when the last one is done; true while one runs.
        public virtual bool Update(float deltaTime)
        {
            m_imp.Execute();
            return m_imp.Count > 0;
        }
    }
}
