/*
 * Four NPC kinds with explicit values 0 through 3, matching declaration order.
 */
namespace Database
{
    public enum NPCType
    {
        // 关卡任务怪物NPC
        ForMission		= 0,
        // 时空缝隙怪物
        SpaceTimeCracks = 1,
        // 世界首领
        WorldBoss		= 2,
        // 抽奖onlyOne
        LuckDraw        = 3,
    }
}
