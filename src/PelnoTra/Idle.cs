using UnityEngine;

namespace PelnoTra
{
    // Stands and goes to the state of each new command.
    public class Idle : EntityFSMState
    {
        public Idle()
            : base(EntityState._Begin)
        {
        }

        protected override bool OnEnable()
        {
            bpr.Play("idle", WrapMode.Loop, true, 0.2f, 1, 0);
            return true;
        }

        protected override uint CheckTransImp(float dt)
        {
            return EntityFSM.GetStateIdOfCmd(m_cmd);
        }
    }
}
