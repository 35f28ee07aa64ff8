namespace NewMission
{
    // A task the player holds; monsterId is the monster it asks to hunt (0 for none).
    public class Mission
    {
        public int id;
        public int monsterId;
    }
}
