using UniScene;

namespace PelnoTra
{
    // A state of a character's FSM: it runs the command the FSM holds (m_cmd) and tells the FSM
    // each frame which state comes next.
    public class EntityFSMState
    {
        protected internal uint m_id;
        protected internal ActionCmd m_cmd;
        protected internal Character character;
        // seconds since the state was entered
        protected float m_time;

        public EntityFSMState(uint id)
        {
            m_id = id;
        }

        public uint id { get { return m_id; } }

        protected Entity bpr { get { return character; } }

        protected virtual bool OnInit(object param)
        {
            return true;
        }

        protected virtual bool OnEnable()
        {
            return true;
        }

        protected virtual void OnDisable()
        {
        }

        protected virtual void OnUpdate(float dt)
        {
        }

        // Stays while the command is one of this state's, else back to idle.
        protected virtual uint CheckTransImp(float dt)
        {
            return EntityFSM.GetStateIdOfCmd(m_cmd) == m_id ? m_id : EntityState._Begin;
        }

        internal bool Init(object param)
        {
            return OnInit(param);
        }

        internal bool Enable()
        {
            m_time = 0f;
            return OnEnable();
        }

        internal void Disable()
        {
            OnDisable();
        }

        // The state runs on while it stays.
        internal uint Tick(float dt)
        {
            uint next = CheckTransImp(dt);
            if (next == m_id)
            {
                m_time += dt;
                OnUpdate(dt);
            }
            return next;
        }
    }
}
