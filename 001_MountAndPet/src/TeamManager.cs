// The player's team; the team area fills in its members.
public class TeamManager
{
    // One team and its members (carried by the team signals).
    public class TeamInfo
    {
    }
}
