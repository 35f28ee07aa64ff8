namespace PelnoTra
{
    // A character the player talks to.
    public class Npc : Character
    {
    }
}
