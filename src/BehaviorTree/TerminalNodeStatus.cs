/*
 * Values start at 1, so a default 0 matches no named status.
 */
namespace BehaviorTree
{
    // 终端节点（动作节点与条件节点）的执行状态
    public enum TerminalNodeStatus
    {
        Ready = 1,
        Running = 2,
        Finish = 3
    };
}
