using UnityEngine;

namespace UICommon
{
    // The item tips: what an item is, shown when its icon is clicked.
    public class BaseTips : Singleton<BaseTips>
    {
        public int m_curItemId = 0;

        // Shows the tips of item id for the clicked icon go. The other arguments (buttons on the
        // tips and their handlers) are not used by this client.
        public void TipsPanelShow(int id, GameObject go, bool showButtons = false, object onUse = null, object onSell = null, bool showOnly = false)
        {
            Database.Item item = Database.Item.Get(id);
            if (item == null)
            {
                return;
            }
            m_curItemId = id;
            Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemMsg, item.name);
        }
    }
}
