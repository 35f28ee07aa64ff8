using UnityEngine;

// Label helpers shared by the screens.
public static class UILabelTool
{
    /// <summary>
    /// Shows "have/need" for a material in the bag, red when short. True means short.
    /// </summary>
    public static bool SetMaterial(UILabel label, int itemId, int need)
    {
        int have = Singleton<Goods.BackpackInfoManager>.Instance.GetItemCountInBag(itemId);
        bool isShort = have < need;
        if (label != null)
        {
            label.text = string.Format("{0}/{1}", have, need);
            label.color = isShort ? Color.red : Color.white;
        }
        return isShort;
    }
}
