namespace PelnoTra
{
    // Ids of the states of a character's physics FSM.
    public static class PhysicsState
    {
        public const uint OnGround = 100;
        public const uint Run = 101;
        public const uint Walk = 102;
    }
}
