namespace Database
{
    public enum LanguageType : int
    {
        none = -1,
        /// <summary>
        /// _default and chs both equal 0, so they compare equal.
        /// </summary>
        _default,    //中文
        chs = 0,        // 中文简体
        cht,            // 繁体
        eng,            // 英文
        tha,            // 泰文
        rus,            // 俄文
        kor,            // 韩文
        jpn,            // 日文
        enu,            // 美国英文
        /// <summary>
        /// end equals 8 and marks the count of real languages.
        /// </summary>
        end,            // 结束标志
        // Names UpdateText switches on: aliases of the codes above; Condition carries the
        // English text and is the default enu. Italian and French are past end.
        Chinese_Simp = chs,
        Chinese_Trad = cht,
        English = eng,
        Korean = kor,
        Japanese = jpn,
        Condition = enu,
        Italian = end + 1,
        French = end + 2
    }
}
