namespace PelnoTra
{
    // A pet following its owner.
    public class Pet : Character
    {
        public uint ownerCode;
        public PetType petType;
        // rate of its run clip against its speed
        public float moveSpeedScale = 1f;
        // not called out by its owner
        public bool isSleep;

        // A pet of the local player's.
        public override bool IsLocal()
        {
            Character owner = m_scene != null ? m_scene.FindEntity(ownerCode) as Character : null;
            return owner != null && owner.IsLocal();
        }
    }
}
