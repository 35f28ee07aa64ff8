namespace Goods
{
    // A piece of equipment in a container; the item area fills in its members.
    public class EquipInfo
    {
    }
}
