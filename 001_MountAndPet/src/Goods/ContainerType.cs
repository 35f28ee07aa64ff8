namespace Goods
{
    // The bags and slots items live in (GS2U_InitItem's type).
    public enum ContainerType
    {
        Item_Location_Bag = 1,
        Item_Location_Dress = 2,
    }
}
