namespace NewMission
{
    // What an NPC shows in its one-line dialog box; the mission area fills in its members.
    public class ShowOneModel
    {
    }
}
