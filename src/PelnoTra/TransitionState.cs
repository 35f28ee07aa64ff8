namespace PelnoTra
{
    // A state that lasts GetTransitionTime() seconds, then gives way to the next one.
    public class TransitionState : EntityFSMState
    {
        protected uint m_nextStateId;

        public TransitionState(uint id, uint next)
            : base(id)
        {
            m_nextStateId = next;
        }

        protected virtual float GetTransitionTime()
        {
            return 0f;
        }

        protected override uint CheckTransImp(float dt)
        {
            return m_time >= GetTransitionTime() ? m_nextStateId : m_id;
        }
    }
}
