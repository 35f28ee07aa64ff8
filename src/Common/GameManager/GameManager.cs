namespace Common.GameManager
{
    /// <summary>
    /// 状态处理方式
    /// </summary>
    public enum ReservedAction
    {
        /// <summary>
        /// 挂起状态，在Suspend中返回该状态则表示当前状态进入挂起状态
        /// </summary>
        Suspend = 0,
        /// <summary>
        /// 之对Tick进行处理，忽略Render
        /// </summary>
        OnlyTick = 1,                                   
        /// <summary>
        /// 之对Render进行处理，忽略Tick
        /// </summary>
        OnlyRender = 2,                                 
        /// <summary>
        /// 默认处理方式，Tick和Render过程都处理
        /// </summary>
        TickAndRender = 3, 
        /// <summary>
        /// 终止状态处理，在Suspend中返回该状态则表示当前状态将进入终止状态
        /// </summary>
        Terminate = 4,                                 
        /// <summary>
        /// Leave the current state and unload its module before the next state starts.
        /// </summary>
        MODULE_UNLOAD = 5,
        /// <summary>
        /// Leave the current state but keep its module and data for the next entry.
        /// </summary>
        ExitOne = 6,
    };

    /// <summary>
    /// 状态类型枚举量
    /// </summary>
    public enum StateType : int
    {
        /// <summary>
        /// Ordered along the state lifecycle, from creation to exit.
        /// </summary>
        New = 0,                    // 状态初始状态
        TransIn = 1,                // 状态初始化
        Running = 2,                // 状态运作过程中
        /// <summary>
        /// Suspend may return to Running, so values do not only increase.
        /// </summary>
        Suspend = 3,                // 状态挂起状态
        TransOut = 4,               // 状态退出过程中
        /// <summary>
        /// The final state; it is reached after TransOut.
        /// </summary>
        Exited = 5,                 // 状态已退出
    };
}
