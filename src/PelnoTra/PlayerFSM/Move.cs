/*
 * Player version of the shared Move state. It adds up how long move commands keep arriving and
 * picks the next state once they stop. While the player is mounted, it sets both the rider and
 * mount animation speeds from the Movespeed battle property.
 */
using ECS;
using UnityEngine;
using UniScene;


namespace PelnoTra.PlayerFSM
{
    /// <summary>
    /// 与Move状态（通用逻辑）的区别是Move状态在每帧中通过设置动画播放速度修改角色的移动速度
    /// Player的Move状态不能表达当前移动速度， 只能在每次开始执行Move状态时进行角色速度和动画播放速度的配置
    /// </summary>
    public class Move : global::PelnoTra.Move
    {
        /// <summary>
        /// Seconds of continuous movement needed before leaving this state plays MoveStop.
        /// </summary>
        private const float MaxStepTime = 2f;

        /// <summary>
        /// The move speed at which mounted animations play at normal rate.
        /// </summary>
        private const float KMountAnimtionSpeed = 7.0f;

        private float m_moveTime = 0;
        private Player m_host;

        protected override bool OnEnable()
        {
            m_host = this.character as Player;
            m_moveTime = 0;
            return base.OnEnable();
        }

        protected override void OnDisable()
        {
            base.OnDisable();
        }

        /// <summary>
        /// A Move or MoveTo command keeps this state and adds dt to m_moveTime. Any other command
        /// leads to _Begin instead of MoveStop when the player is mounted or has moved for
        /// MaxStepTime or less.
        /// </summary>
        protected override uint CheckTransImp(float dt)
        {
            ActionCmdId cmdId = (ActionCmdId)this.m_cmd.id;
            if (cmdId == ActionCmdId.Move || cmdId == ActionCmdId.MoveTo)
            {
                m_moveTime += dt;
                return m_id ;
            }
            // 如果走一段时间了，才认为走到底停下，播放停止动画。
            if (m_moveTime > MaxStepTime && !m_host.mounted)
                return EntityState.MoveStop;
            return EntityState._Begin;
        }

        /// <summary>
        /// On foot, the base behaviour is used unchanged. When mounted, the speed is rebuilt on
        /// every call, and the host must already have been set by OnEnable.
        /// </summary>
        protected override void OnSyncMoveSpeedAnim()
        {
            if (m_host != null)
            {
                if (!m_host.mounted)
                {
                    base.OnSyncMoveSpeedAnim();
                }
                else
                {
                    m_runSpeed = m_host.props.GetBattleProp(Network.AllBattleProp.Movespeed);

                    float speed = m_runSpeed;
                    AnimationPlayer animation = m_host.animation;
                    AnimationPlayer mountAnim = m_host.mountAnim;


                    if (animation != null && mountAnim != null)
                    {
                        float animSpeedScale = 1f;
                        // A system pet's moveSpeedScale takes priority over the host's current
                        // move animation scale.
                        Pet sysPet = m_host.FindSystemPet();
                        if (sysPet != null)
                        {
                            animSpeedScale = sysPet.moveSpeedScale;
                        }
                        else
                        {
                            animSpeedScale = m_host.GetCurrentMoveAnimSpeedScale();
                        }

                        // Example: move speed 14 gives 14 / 7 = 2, and with an animation scale of
                        // 1.5 both the rider and mount clips play at 3.
                        float speedScale = speed / KMountAnimtionSpeed;
                        float animSpeed = speedScale * animSpeedScale;

                        mountAnim.SetCurrentSpeed(animSpeed);
                        animation.SetCurrentSpeed(animSpeed);
                    }
                }
                
            }
        }

    }
}
