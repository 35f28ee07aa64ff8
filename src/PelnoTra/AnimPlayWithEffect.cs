using UnityEngine;

namespace PelnoTra
{
    // Plays the command's clip once; the command is done when the clip is.
    public class AnimPlayWithEffect : EntityFSMState
    {
        public AnimPlayWithEffect()
            : base(EntityState.AnimPlayWithEffect)
        {
        }

        protected override bool OnEnable()
        {
            bpr.Play(m_cmd.clip, WrapMode.Once, true, 0.2f, 1, 0);
            return true;
        }

        protected override void OnUpdate(float dt)
        {
            if (bpr.animation == null || m_time >= bpr.animation.GetClipLength(m_cmd.clip))
            {
                m_cmd.Finish();
            }
        }
    }
}
