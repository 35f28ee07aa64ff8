using UnityEngine;
using UniScene;

namespace PelnoTra
{
    // Walks at the character's Movespeed: along the command's direction (Move) until stopped, or
    // to its position (MoveTo), which finishes the command.
    public class Move : EntityFSMState
    {
        // move speed at which the run clip plays at its own rate
        private const float KRunAnimSpeed = 7.0f;

        protected float m_runSpeed;

        public Move()
            : this(EntityState.Move)
        {
        }

        protected Move(uint id)
            : base(id)
        {
        }

        protected override bool OnEnable()
        {
            bpr.Play("run", WrapMode.Loop, true, 0.2f, 1, 0);
            OnSyncMoveSpeedAnim();
            return true;
        }

        // Takes the speed from the props and plays the run clip to match it.
        protected virtual void OnSyncMoveSpeedAnim()
        {
            m_runSpeed = character.props.GetBattleProp(AllBattleProp.Movespeed);
            AnimationPlayer animation = character.animation;
            if (animation != null)
            {
                animation.SetCurrentSpeed(animation.baseSpeed * m_runSpeed / KRunAnimSpeed);
            }
        }

        protected override void OnUpdate(float dt)
        {
            if (m_cmd.finished)
            {
                return;
            }
            Vector3 from = character.transform.position;
            float step = m_runSpeed * dt;
            Vector3 to;
            if (m_cmd.id == (uint)ActionCmdId.Move)
            {
                Vector3 dir = new Vector3(m_cmd.position.x, 0f, m_cmd.position.z);
                float len = dir.magnitude;
                if (len <= 0f)
                {
                    return;
                }
                to = from + dir * (step / len);
            }
            else
            {
                to = new Vector3(m_cmd.position.x, from.y, m_cmd.position.z);
                float dist = (to - from).magnitude;
                if (dist > step)
                {
                    to = from + (to - from) * (step / dist);
                }
                else
                {
                    m_cmd.Finish();
                }
            }
            character.LookAtPosition(to, true);
            character.transform.position = BaseScene.GetTerrainPosition(to.x, to.z);
        }
    }
}
