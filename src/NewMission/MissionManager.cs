using System.Collections.Generic;

namespace NewMission
{
    // The tasks the player holds.
    public class MissionManager : Singleton<MissionManager>
    {
        public List<Mission> missions = new List<Mission>();

        // Whether a held task hunts the monster (by table id), so the HUD marks it.
        public bool IsMissionMonsterForHUD(int monsterId, out Mission mission)
        {
            mission = missions.Find(m => m.monsterId == monsterId);
            return mission != null;
        }
    }
}
