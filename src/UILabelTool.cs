using UnityEngine;

// Label helpers shared by the screens.
public static class UILabelTool
{
    /// <summary>
    /// Shows "have/need" for a material in the bag, or for a currency by its item id, red when
    /// short. True means short.
    /// </summary>
    public static bool SetMaterial(UILabel label, int itemId, int need)
    {
        int have = Have(itemId);
        bool isShort = have < need;
        if (label != null)
        {
            label.text = string.Format("{0}/{1}", have, need);
            label.color = isShort ? Color.red : Color.white;
        }
        return isShort;
    }

    // Gold and bound gold pay a gold cost together, as the screens' gold checks count them.
    static int Have(int itemId)
    {
        PelnoTra.RolePropertyComponent props = PelnoTra.LPersistentData.props;
        switch ((WealthType)itemId)
        {
            case WealthType.Gold:
            case WealthType.BindGold:
                return props.GetBaseProp<int>(RolebaseAttribute.Gold) + props.GetBaseProp<int>(RolebaseAttribute.BindGold);
            case WealthType.Diamond:
                return props.GetBaseProp<int>(RolebaseAttribute.Diamond);
            case WealthType.MagicCrystal:
                return props.GetBaseProp<int>(RolebaseAttribute.MagicCrystal);
            default:
                return Singleton<Goods.BackpackInfoManager>.Instance.GetItemCountInBag(itemId);
        }
    }
}
