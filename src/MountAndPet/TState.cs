namespace MountAndPet
{
    // Status of a pet: kept, helping the battle pet, or the battle pet itself (the server's byte).
    public enum TState : byte
    {
        Normal = 0,
        Assist = 1,
        Battle = 2,
    }
}
