using System.Collections.Generic;
using Network.Messages;

namespace PelnoTra
{
    // The skills the local player has learnt, as the game server lists them.
    public class SkillCache
    {
        public List<SkillInfo> skills = new List<SkillInfo>();
    }
}
