namespace HUD
{
    // Where a combat number flies, seen from the one it lands on.
    public enum CombatMsgDir
    {
        Up,
        Down,
        Left,
        Right,
    }
}
