using PelnoTra;

// Checks of goods against the local player.
public static class ItemCheck
{
    // The local player's career (0 before the player's data has come).
    public static int GetCareer
    {
        get { return LPersistentData.props != null ? LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.Career) : 0; }
    }
}
