using UnityEngine;

// Puts goods into a UI container as icon cells.
public static class ItemSet
{
    // An item cell for id under parent (count shown when showCount, tips on click when showTips);
    // null when id is no item.
    public static GameObject SetTipsItem(GameObject parent, int id, uint count, bool showCount, bool showTips)
    {
        Database.Item item = Database.Item.Get(id);
        if (parent == null || item == null)
        {
            return null;
        }
        GoodGrid grid = GoodGrid.Create(item, (int)count);
        grid.transform.parent = parent.transform;
        grid.transform.localPosition = Vector3.zero;
        grid.transform.localScale = Vector3.one;
        grid.gameObject.layer = parent.layer;
        Transform num = grid.transform.Find("Num");
        if (num != null)
        {
            num.gameObject.SetActive(showCount);
        }
        if (!showTips)
        {
            UIEventListener.Get(grid.gameObject).onClick = null;
        }
        return grid.gameObject;
    }

    // Equipment is an item row too; its cell is made the same way.
    public static GameObject SetEquip(GameObject parent, int id, bool showCount, bool showTips, int count)
    {
        return SetTipsItem(parent, id, (uint)count, showCount, showTips);
    }

    // The item row standing for a currency has the currency's number as its id.
    public static int GetWealthyItemId(WealthType type)
    {
        return (int)type;
    }
}
