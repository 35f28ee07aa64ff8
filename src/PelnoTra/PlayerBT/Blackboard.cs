namespace PelnoTra.PlayerBT
{
    // What the local player's behaviour tree shares between its nodes.
    public class Blackboard
    {
    }
}
