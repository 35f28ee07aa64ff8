/*
 * Reuses Move's walking under the SimpleMove id, and once the command finishes it can restore the
 * facing the character had when it entered.
 */
using UnityEngine;

namespace PelnoTra
{
    // Goes straight to the command's position.
    public class SimpleMove : Move
    {
        private Quaternion m_startRotation;

        public SimpleMove()
            : base(EntityState.SimpleMove)
        {
        }

        protected override bool OnEnable()
        {
            // The rotation is captured before base.OnEnable, since Move's updates turn the
            // character toward each step.
            m_startRotation = character.transform.rotation;
            return base.OnEnable();
        }

        protected override void OnUpdate(float dt)
        {
            base.OnUpdate(dt);
            if (m_cmd.finished && m_cmd.resetDirection)
            {
                character.transform.rotation = m_startRotation;
            }
        }
    }
}
