namespace PelnoTra
{
    // Goes straight to the command's position.
    public class SimpleMove : Move
    {
        public SimpleMove()
            : base(EntityState.SimpleMove)
        {
        }
    }
}
