namespace PelnoTra
{
    // A player of another client.
    public class RemotePlayer : Player
    {
    }
}
