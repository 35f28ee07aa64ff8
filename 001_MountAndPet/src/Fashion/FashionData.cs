namespace Fashion
{
    // One fashion item of the player; the fashion area fills in its members.
    public class FashionData
    {
    }
}
