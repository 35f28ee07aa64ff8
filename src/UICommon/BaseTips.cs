using UnityEngine;
using Goods;

namespace UICommon
{
    /// <summary>
    /// Item tips: the item's name (and, with showCount, how many the bag holds) in a message box
    /// whose buttons are the tip's actions.
    /// </summary>
    public class BaseTips : Singleton<BaseTips>
    {
        // hideButtons leaves only the box's own close button.
        public void TipsPanelShow(int itemId, GameObject go, bool showCount = false, ButtonInformation first = null, ButtonInformation second = null, bool hideButtons = false)
        {
            Database.Item item = Database.Item.Get(itemId);
            if (item == null)
            {
                return;
            }
            string text = item.name;
            if (showCount)
            {
                text += " x" + Singleton<BackpackInfoManager>.Instance.GetItemCountInBag(itemId);
            }
            Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemMsg, text, hideButtons ? null : first, hideButtons ? null : second);
        }

        public void TipsPanelShow(EquipInfo equip, GameObject go)
        {
            if (equip != null)
            {
                TipsPanelShow((int)equip.m_id, go);
            }
        }

        // The goods with this unique id, wherever the player holds it.
        public void TipsPanelShow(ulong uid, GameObject go)
        {
            GoodsInfoBase goods = Singleton<BackpackInfoManager>.Instance.GetGoodsByUID(uid);
            if (goods != null)
            {
                TipsPanelShow((int)goods.m_id, go);
            }
        }

        // A fashion's tip: its name for the career and its time left.
        public void FashionTipsShow(GameObject go, int career, Fashion.FashionData fashion, bool hideButtons)
        {
            Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemMsg, fashion.Name[career] + " <" + fashion.TimeDes + ">");
        }
    }
}
