/// <summary>
/// Two filter kinds, GameString as 0 and RoleName as 1.
/// </summary>
public enum TFilterType
{
    GameString = 0,
    RoleName = 1,
}
