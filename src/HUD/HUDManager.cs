using System.Collections.Generic;

namespace HUD
{
    public static class HUDManager
    {
        // Codes of the entities fighting the local player; their heads stay shown.
        public static List<uint> hateList = new List<uint>();

        public static bool IsInHateList(uint code)
        {
            return hateList.Contains(code);
        }
    }
}
