namespace Goods
{
    // The bags and slots items live in (carried by the item signals); the item area fills in its members.
    public enum ContainerType
    {
    }
}
