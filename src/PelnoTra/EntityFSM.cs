using System.Collections.Generic;

namespace PelnoTra
{
    // A character's states, one current. The current state runs the command handed over last;
    // once that is finished the FSM holds an Idle command.
    public class EntityFSM
    {
        private Character m_host;
        private Dictionary<uint, EntityFSMState> m_states = new Dictionary<uint, EntityFSMState>();
        private EntityFSMState m_current;
        private uint m_defaultStateId;
        private ActionCmd m_cmd = new ActionCmd(ActionCmdId.Idle);

        public EntityFSM(Character host)
        {
            m_host = host;
        }

        public uint currentStateId { get { return m_current != null ? m_current.id : m_defaultStateId; } }
        public ActionCmd cmd { get { return m_cmd; } }

        // The state that runs a command.
        public static uint GetStateIdOfCmd(ActionCmd cmd)
        {
            switch ((ActionCmdId)cmd.id)
            {
                case ActionCmdId.Move:
                case ActionCmdId.MoveTo:
                    return EntityState.Move;
                case ActionCmdId.Wait:
                    return EntityState.Wait;
                case ActionCmdId.SimpleMove:
                    return EntityState.SimpleMove;
                case ActionCmdId.AnimPlay:
                    return EntityState.AnimPlayWithEffect;
                case ActionCmdId.BeAttacked:
                    return EntityState.BeAttacked;
                case ActionCmdId.Dead:
                    return EntityState.Dead;
            }
            return EntityState._Begin;
        }

        public void AddState(EntityFSMState state)
        {
            state.character = m_host;
            m_states[state.id] = state;
        }

        public void SetDefaultStateId(uint id)
        {
            m_defaultStateId = id;
        }

        public bool Init(object param)
        {
            foreach (EntityFSMState state in m_states.Values)
            {
                if (!state.Init(param))
                {
                    return false;
                }
            }
            return TryTransTo(m_defaultStateId, null);
        }

        // A new command for the current state.
        public void SetCmd(ActionCmd cmd)
        {
            m_cmd = cmd;
            if (m_current != null)
            {
                m_current.m_cmd = cmd;
            }
        }

        // Goes to the state id at once; false when there is no such state.
        public bool TryTransTo(uint id, object param)
        {
            EntityFSMState next;
            if (!m_states.TryGetValue(id, out next))
            {
                return false;
            }
            if (m_current != null)
            {
                m_current.Disable();
            }
            m_current = next;
            next.m_cmd = m_cmd;
            if (param != null)
            {
                next.Init(param);
            }
            next.Enable();
            return true;
        }

        public void Update(float dt)
        {
            if (m_current == null)
            {
                return;
            }
            if (m_cmd.finished)
            {
                SetCmd(new ActionCmd(ActionCmdId.Idle));
            }
            uint next = m_current.Tick(dt);
            if (next != m_current.id && !TryTransTo(next, null))
            {
                // no state runs this command: drop it so the ones behind it can run
                m_cmd.Finish();
            }
            else if (next == EntityState._Begin && !m_cmd.finished && GetStateIdOfCmd(m_cmd) != next)
            {
                // a state that gave way to idle hands the waiting command on in the same update
                Update(0f);
            }
        }
    }
}
