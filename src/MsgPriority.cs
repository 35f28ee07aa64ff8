// Which waiting message box shows first when several are queued.
public enum MsgPriority
{
    Low,
    Normal,
    High,
}
