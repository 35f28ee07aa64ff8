using System.Collections.Generic;

// The player's team; the team area fills in its members.
public class TeamManager
{
    // One team and its members (carried by the team signals).
    public class TeamInfo
    {
        public List<TeamMember> m_members = new List<TeamMember>();
    }

    public class TeamMember
    {
        public uint m_code;
    }
}
