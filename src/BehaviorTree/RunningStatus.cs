namespace BehaviorTree
{
    /// <summary>
    /// 一次节点执行
    /// </summary>
    public enum RunningStatus
    {
        Executing  = 0,     //当前正在执行
        Finish     = 1,     //已经完成,需要注意的是行为树的根节点为Finish时,行为树的完成
        /// <summary>
        /// The only negative status, kept apart from normal execution results.
        /// </summary>
        ERROR_Transition = -1, // 节点状态转移错误，只返回无向用
    };
}
