namespace Goods
{
    // The bags and slots items live in; the number is the container byte of the item messages.
    public enum ContainerType
    {
        Item_Location_Bag = 0,          // items
        Item_Location_Equip_Bag = 1,    // equipment not worn
        Item_Location_Gem_Bag = 2,      // gems
        Item_Location_Dress = 3,        // worn equipment, indexed by gear slot
    }
}
