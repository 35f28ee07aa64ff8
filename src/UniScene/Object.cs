namespace UniScene
{
    // A thing lying in the scene that is no character.
    public class Object : Entity
    {
    }
}
