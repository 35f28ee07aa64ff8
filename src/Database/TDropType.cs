namespace Database
{
    /// <summary>
    /// 掉落类型
    /// 用于显示掉落的模板排序
    /// </summary>
    public enum TDropType
    {
        /// <summary>
        /// 掉落物品
        /// </summary>
        Item = 0,
        /// <summary>
        /// 掉落礼包
        /// </summary>
        DropPackage = 1,
    }
}
