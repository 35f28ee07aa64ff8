// Label helpers.
public static class UILabelTool
{
    // "have/need" of an item in the bag, red when short; true when short.
    public static bool SetMaterial(UILabel label, int itemID, int need)
    {
        int have = Singleton<Goods.BackpackInfoManager>.Instance.GetItemCountInBag(itemID);
        bool shortOf = have < need;
        label.text = string.Format(shortOf ? "[ff0000]{0}[-]/{1}" : "{0}/{1}", have, need);
        return shortOf;
    }
}
