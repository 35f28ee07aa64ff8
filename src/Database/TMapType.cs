namespace Database
{
    /// <summary>
    /// 区域类型
    /// </summary>
    public enum TMapType
    {
        /// <summary>
        /// 区域
        /// </summary>
        Map = 0,
        /// <summary>
        /// 副本
        /// </summary>
        Copy = 1,
        /// <summary>
        /// 位面
        /// </summary>
        Planes = 2,
        /// <summary>
        /// 新副本类型
        /// </summary>
        PlayMap = 3,
        /// <summary>
        /// 无用
        /// </summary>
        NoUse = 4,
        /// <summary>
        /// 帮派副本
        /// </summary>
        GuildCopy = 5,
        TMT_PLAY = PlayMap,
    }
}
