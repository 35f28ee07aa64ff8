/// <summary>
/// 定义内存池的类型
/// </summary>
public enum PoolName
{
    /// <summary>
    /// Pool kinds are numbered 0 to 5 in declaration order.
    /// </summary>
    VFX             = 0,
    Role            = 1,
    Scene           = 2,
    UI              = 3,
    ATLAS           = 4,
    FONTS           = 5,
}
