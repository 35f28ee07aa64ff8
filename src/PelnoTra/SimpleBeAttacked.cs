using UnityEngine;

namespace PelnoTra
{
    // Plays the hit clip once; the command is done when the clip is.
    public class SimpleBeAttacked : EntityFSMState
    {
        const string AnimationName = "hit";

        public SimpleBeAttacked()
            : base(EntityState.BeAttacked)
        {
        }

        protected override bool OnEnable()
        {
            bpr.Play(AnimationName, WrapMode.Once, true, 0.1f, 1, 0);
            return true;
        }

        protected override void OnUpdate(float dt)
        {
            if (bpr.animation == null || m_time >= bpr.animation.GetClipLength(AnimationName))
            {
                m_cmd.Finish();
            }
        }
    }
}
