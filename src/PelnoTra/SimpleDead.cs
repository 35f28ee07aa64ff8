/*
 * Dead state: plays the dead clip held on its last frame and marks the command it entered with as
 * finished straight away.
 */
using UnityEngine;

namespace PelnoTra
{
    // Lies dead until a command other than idle comes.
    public class SimpleDead : EntityFSMState
    {
        public SimpleDead()
            : base(EntityState.Dead)
        {
        }

        protected override bool OnEnable()
        {
            bpr.Play("dead", WrapMode.ClampForever, true, 0.2f, 1, 0);
            m_cmd.Finish();
            return true;
        }

        protected override uint CheckTransImp(float dt)
        {
            uint next = EntityFSM.GetStateIdOfCmd(m_cmd);
            // An idle command maps to _Begin and is turned into staying here, so only other
            // commands lead out of this state.
            return next == EntityState._Begin ? m_id : next;
        }
    }
}
