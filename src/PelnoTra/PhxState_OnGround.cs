/*
 * A physics-FSM state that, on every update, moves the character to the terrain height under its
 * current x and z.
 */
using UnityEngine;
using UniScene;

namespace PelnoTra
{
    // Keeps the character on the ground.
    public class PhxState_OnGround : EntityFSMState
    {
        public PhxState_OnGround(Character owner)
            : base(PhysicsState.OnGround)
        {
            character = owner;
        }

        protected override void OnUpdate(float dt)
        {
            Vector3 pos = character.transform.position;
            character.transform.position = BaseScene.GetTerrainPosition(pos.x, pos.z);
        }

        protected override uint CheckTransImp(float dt)
        {
            // Returning its own id means this state never asks the physics FSM to move to another
            // state.
            return m_id;
        }
    }
}
