namespace Database
{ 
    /// <summary>
    /// 表redule中规定的PlaneSubType
    /// </summary>
    public enum TPlaneSubType
    {
        /// <summary>
        /// Values are single bits 1, 2 and 4.
        /// </summary>
        Normal        = 1,    // 时空神殿
        SpaceHoles    = 2,    // 冰火神殿
        DuelPlanes    = 4,    // 决斗神殿
    }
}
