namespace UniScene
{
    // Anything that lives in a scene; the entity model fills in its members.
    public class Entity
    {
    }
}
