namespace Database
{
    /// <summary>
    /// 表redule中规定的MapSubType
    /// </summary>
    public enum TMapSubType
    {
        /// <summary>
        /// Values 7 and 8 are skipped; End is 10, not the count of entries.
        /// </summary>
        None = -1,    // 无
        Normal = 0,    // 普通关卡
        DevilWorld = 1,    // 恶魔世界
        SpaceHoles = 2,    // 时空缝隙
        Boss = 3,    // BOSS
        DuelPlanes = 4,    // 决斗面板
        Activity = 5,    // 活动本
        HeroCopy = 6,    // 英雄挑战
        Challenge = 9,    // 无尽挑战
        /// <summary>
        /// Sentinel value, not a real map subtype.
        /// </summary>
        End = 10,    // 结束
    }
}
