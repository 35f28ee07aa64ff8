namespace MountAndPet
{
    // The same statuses as TState, by number.
    public enum MAPStatus
    {
        Normal = TState.Normal,
        Assist = TState.Assist,
        Battle = TState.Battle,
    }
}
