namespace Goods
{
    // The bags and slots items live in; the number is the container byte of the item messages.
    public enum ContainerType
    {
        Item_Location_Bag = 1,          // items
        Item_Location_Dress = 2,        // worn equipment, indexed by gear slot
        Item_Location_Equip_Bag = 3,    // equipment not worn
        Item_Location_Gem_Bag = 4,      // gems
    }
}
