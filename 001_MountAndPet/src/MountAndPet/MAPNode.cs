namespace MountAndPet
{
    // One mount or pet of the player; the mount and pet area fills in its members.
    public class MAPNode
    {
    }
}
