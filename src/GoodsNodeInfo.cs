/*
 * Fills a goods node from the goods in its data holder: the table row's icon and name, and a bind
 * mark that shows only for a bound plain item.
 */
using Goods;
using UnityEngine;

// A goods node (view UI/Panel/Diamond/GoodsNode) showing the goods its UICustomDataHolder holds.
public class GoodsNodeInfo : MonoBehaviour
{
    public void UpdateData()
    {
        GoodsInfoBase goods = UICustomDataHolder.Get(gameObject).data as GoodsInfoBase;
        // Without goods or a table row for its id the node is left as it was; a missing Icon, Name
        // or Bind child is simply skipped.
        Database.Item item = goods != null ? Database.Item.Get((int)goods.m_id) : null;
        if (item == null)
        {
            return;
        }
        Transform icon = transform.Find("Icon");
        UIResourPath.SetAllIcon(ResourceType.Item, icon != null ? icon.GetComponent<UISprite>() : null, item.iconPath.ToString());
        Transform name = transform.Find("Name");
        UILabel label = name != null ? name.GetComponent<UILabel>() : null;
        if (label != null)
        {
            label.text = item.name;
        }
        ItemInfo info = goods as ItemInfo;
        Transform bind = transform.Find("Bind");
        if (bind != null)
        {
            bind.gameObject.SetActive(info != null && info.isBind);
        }
    }
}
