namespace PelnoTra
{
    // The entity model fills in its members.
    public class Monster : Character
    {
    }
}
