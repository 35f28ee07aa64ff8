namespace BehaviorTree
{
    /// <summary>
    /// 条件分支判断条件
    /// </summary>
    public enum ParallelFinishCondition
    {
        /// <summary>
        /// Starts at 1; zero is not a valid condition.
        /// </summary>
        Or = 1,             //or
        And = 2,            //and
    }
}
