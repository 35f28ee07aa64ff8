namespace PelnoTra
{
    // The world scene holding the entities; the entity model fills in its members.
    public class Scene
    {
    }
}
