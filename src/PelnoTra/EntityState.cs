namespace PelnoTra
{
    // Ids of the states of a character's FSM.
    public static class EntityState
    {
        public const uint _Begin = 0;   // idle, waiting for a command
        public const uint Move = 1;
        public const uint MoveStop = 2;
        public const uint Wait = 3;
        public const uint SimpleMove = 4;
        public const uint AnimPlayWithEffect = 5;
        public const uint BeAttacked = 6;
        public const uint Dead = 7;
    }
}
