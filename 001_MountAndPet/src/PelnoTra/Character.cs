namespace PelnoTra
{
    // A living entity: player, pet or monster. The entity model fills in its members.
    public class Character : UniScene.Entity
    {
        // Who killed this character; carried by the RoleDead signal.
        public class DeadInfo
        {
            public uint m_deadActorCode;
        }
    }
}
