/*
 * A state that holds the entity until the command's time has passed, then finishes the command.
 */
namespace PelnoTra
{
    // Stands for the command's time.
    public class Wait : EntityFSMState
    {
        public Wait()
            : base(EntityState.Wait)
        {
        }

        protected override void OnUpdate(float dt)
        {
            if (m_time >= m_cmd.time)
            {
                m_cmd.Finish();
            }
        }
    }
}
