// Quick reads of the local player's state that item and reward screens check against.
public static class ItemCheck
{
    public static int GetLevel
    {
        get
        {
            return PelnoTra.LPersistentData.props == null ? 0 : PelnoTra.LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.Level);
        }
    }

    public static int GetCareer
    {
        get
        {
            return PelnoTra.LPersistentData.props == null ? 0 : PelnoTra.LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.Career);
        }
    }
}
