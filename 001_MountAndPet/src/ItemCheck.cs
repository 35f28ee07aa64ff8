// Checks of items against the local player.
public static class ItemCheck
{
    public static int GetCareer
    {
        get { return PelnoTra.LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.Career); }
    }
}
