using Common;

// Where to get an item the player is short of; the panels to come back to are kept for the way back.
public class ItemJumpPanel : UIScene
{
    public const string Path = "UI/Panel/Common/ItemJumpPanel";

    public int m_itemID;
    public UIPanelName[] m_backPanels;

    public static void ItemJump(int itemID, params UIPanelName[] backPanels)
    {
        ItemJumpPanel panel = Singleton<UIManager>.Instance.FindUISceneByType<ItemJumpPanel>();
        if (panel == null)
        {
            panel = Singleton<UIManager>.Instance.OpenScene<ItemJumpPanel>(Path, true, true);
        }
        panel.m_itemID = itemID;
        panel.m_backPanels = backPanels;
    }
}
