// Quick reads of the local player's state that item and reward screens check against.
public static class ItemCheck
{
    public static int GetLevel
    {
        get { return GetProp(RolebaseAttribute.Level); }
    }

    public static int GetCareer
    {
        get { return GetProp(RolebaseAttribute.Career); }
    }

    // 0 before the player's data has come.
    static int GetProp(RolebaseAttribute type)
    {
        return PelnoTra.LPersistentData.props == null ? 0 : PelnoTra.LPersistentData.props.GetBaseProp<int>(type);
    }
}
