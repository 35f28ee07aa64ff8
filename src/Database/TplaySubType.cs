namespace Database
{
    /// <summary>
    /// 表redule中规定的PlaySubType
    /// </summary>
    public enum TPlaySubType
    {
        /// <summary>
        /// Values match table data and are not contiguous.
        /// </summary>
        Battle          = 7,    // 竞技本
        Boss            = 8,    // 活动本
        GuildPVP        = 9,    // 帮派本
        DarkLand        = 12,   // 黑暗领域
        DarkLandPrePare = 13,   // 黑暗领域准备
        GuildPVPBattle  = 14,   // 帮派本战斗本
        CrossServerBattle = 15,	// 跨服PVP
        GuildTest = 16,		// 帮派活动本
        CrossArena  = 17, // 跨服竞技场
        TPST_DarkLand_0 = DarkLand,
        TPST_DarkLand_1 = DarkLandPrePare,
        TPST_Realm_Travel = CrossServerBattle,
    }
}
