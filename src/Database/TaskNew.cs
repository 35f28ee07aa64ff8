namespace Database
{
    /// <summary>
    /// Task display kinds that the copy map schedules point at.
    /// </summary>
    public class TaskNew
    {
        public enum ShowType
        {
            ShowType1 = 1,
            ShowType2 = 2,
        }

        /// <summary>
        /// A display kind with the show group that the schedule row names for it.
        /// </summary>
        public class ShowTypeAndShowGroup
        {
            public ShowType showType;
            public int showGroup;

            public ShowTypeAndShowGroup(ShowType type, int group)
            {
                showType = type;
                showGroup = group;
            }
        }
    }
}
