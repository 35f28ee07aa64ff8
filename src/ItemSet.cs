using UnityEngine;

/// <summary>
/// Builds the icon cell of an item, a piece of equipment or a currency under a parent: a child
/// named after the id whose sprite is the quality frame, with an "Icon" sprite, a "Num" label and a
/// "Bind" mark. showTips makes a click on the cell show the item's tips.
/// </summary>
public static class ItemSet
{
    const int CellSize = 80;

    // The worn or carried piece; null when there is none.
    public static GameObject SetEquip(GameObject parent, Goods.EquipInfo info)
    {
        if (info == null)
        {
            return null;
        }
        return SetEquip(parent, (int)info.m_id, false, info.isBind, info.m_quality);
    }

    // Equipment icons are named after the equipment id; gray dims the icon.
    public static GameObject SetEquip(GameObject parent, int id, bool showTips, bool isBind, int quality, bool gray = false)
    {
        GameObject cell = AddCell(parent, id.ToString(), ResourceType.Item, id.ToString(), 1, isBind, quality);
        cell.transform.FindChild("Icon").GetComponent<UISprite>().color = gray ? Color.grey : Color.white;
        if (showTips)
        {
            AddTips(cell, id);
        }
        return cell;
    }

    // Null when the id is not in the item table.
    public static GameObject SetItem(GameObject parent, int id, uint num, bool isBind, bool showTips)
    {
        Database.Item item = Database.Item.Get(id);
        if (item == null)
        {
            return null;
        }
        GameObject cell = AddCell(parent, id.ToString(), ResourceType.Item, item.iconPath.ToString(), num, isBind, item.quality);
        if (showTips)
        {
            AddTips(cell, id);
        }
        return cell;
    }

    // An item cell whose count shows only when showCount; null when the id is not in the item table.
    public static GameObject SetTipsItem(GameObject parent, int id, uint num, bool showCount, bool showTips)
    {
        GameObject cell = SetItem(parent, id, num, false, showTips);
        if (cell != null)
        {
            cell.transform.FindChild("Num").gameObject.SetActive(showCount);
        }
        return cell;
    }

    // The item row standing for a currency has the currency's number as its id.
    public static int GetWealthyItemId(WealthType type)
    {
        return (int)type;
    }

    public static GameObject SetWealthyItem(GameObject parent, WealthType type, uint value)
    {
        return AddCell(parent, type.ToString(), ResourceType.Public, "wealth_" + (int)type, value, false, 0);
    }

    // The count shows only above 1.
    static GameObject AddCell(GameObject parent, string name, ResourceType atlas, string icon, uint num, bool isBind, int quality)
    {
        GameObject cell = NGUITools.AddChild(parent);
        cell.name = name;
        UISprite frame = cell.AddComponent<UISprite>();
        UIResourPath.SetAllSprite(ResourceType.Public, frame, "quality_" + quality);
        frame.width = CellSize;
        frame.height = CellSize;
        GameObject iconGo = NGUITools.AddChild(cell);
        iconGo.name = "Icon";
        UIResourPath.SetAllIcon(atlas, iconGo.AddComponent<UISprite>(), icon);
        GameObject numGo = NGUITools.AddChild(cell);
        numGo.name = "Num";
        numGo.AddComponent<UILabel>().text = num > 1 ? num.ToString() : string.Empty;
        GameObject bindGo = NGUITools.AddChild(cell);
        bindGo.name = "Bind";
        UIResourPath.SetAllSprite(ResourceType.Public, bindGo.AddComponent<UISprite>(), "Bind");
        bindGo.SetActive(isBind);
        return cell;
    }

    static void AddTips(GameObject cell, int id)
    {
        cell.AddComponent<BoxCollider>().size = new Vector3(CellSize, CellSize, 0);
        UIEventListener.Get(cell).onClick = delegate(GameObject go)
        {
            Singleton<UICommon.BaseTips>.Instance.TipsPanelShow(id, go);
        };
    }
}
