/*
 * Transition state that plays the one-shot "stop" clip, when the animation has it, and then
 * returns to _Begin after a time derived from that clip's length.
 */
using ECS;
using UnityEngine;
using UniScene;

/// <summary>
/// 角色停止移动
/// </summary>
namespace PelnoTra.PlayerFSM
{
    public class MoveStop : TransitionState
    {
        const string AnimationName = "stop";

        private Character m_character;

        public MoveStop()
            : base(EntityState.MoveStop, EntityState._Begin)
        {
        }

        protected override bool OnEnable()
        {
            m_character = bpr as Character;
            if (bpr.animation.HasClip(AnimationName))
                bpr.Play(AnimationName, WrapMode.Once, true, 0.2f, 1, 0);
            return true;
        }

        /// <summary>
        /// Clip length minus 0.1 seconds, times base speed, divided by bodyScale when the entity is
        /// a Character. Example: a 1.1 s clip, base speed 1 and body scale 2 give 0.5 s.
        /// </summary>
        protected override float GetTransitionTime()
        {
            float speed = bpr.animation.baseSpeed;
            if (m_character != null)
                speed /= m_character.bodyScale;
            return (bpr.animation.GetClipLength(AnimationName) - 0.1f) * speed;
        }

        protected override bool OnInit(object param)
        {
            return base.OnInit(param);
        }
    }
}
