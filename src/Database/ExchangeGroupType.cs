/*
 * Undefine is -1, so SourcesShop takes 0 implicitly, while EquipShop is fixed at 3.
 */
namespace Database
{
    public enum ExChangeGroupType
    {
        Undefine = -1,
        SourcesShop,	 // 资源商城
        EquipShop = 3,  // 装备商城
    }
}
