namespace PelnoTra
{
    public enum ActionCmdId
    {
        Idle,       // nothing to do: what the FSM holds once a command is done
        Move,       // walk along position (a direction) until stopped
        MoveTo,     // walk to position
        Wait,       // stand for time seconds
        SimpleMove, // go straight to position
        AnimPlay,   // play clip once
        BeAttacked,
        Dead,
    }
}
