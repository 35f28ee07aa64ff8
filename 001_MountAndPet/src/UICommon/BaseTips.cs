using UnityEngine;

namespace UICommon
{
    /// <summary>
    /// The tips shown for an item or fashion next to the node that was clicked: it keeps what is
    /// shown and where, until another tip replaces it.
    /// </summary>
    public class BaseTips : Singleton<BaseTips>
    {
        public int m_itemID;
        public object m_fashion;
        public GameObject m_anchor;
        public bool m_showSource;

        // showSource adds where the item is got; the buttons are those of the tip, if any.
        public void TipsPanelShow(int itemID, GameObject anchor, bool showSource = false, ButtonInformation left = null, ButtonInformation right = null, bool showCount = false)
        {
            m_itemID = itemID;
            m_fashion = null;
            m_anchor = anchor;
            m_showSource = showSource;
        }

        // A fashion's tip shows its variant for the career.
        public void FashionTipsShow(GameObject anchor, int career, Fashion.FashionData fashion, bool showSource)
        {
            m_itemID = 0;
            m_fashion = fashion;
            m_anchor = anchor;
            m_showSource = showSource;
        }
    }
}
