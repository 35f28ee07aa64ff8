/*
 * Opens or closes the one main screen panel, reusing a panel that is already open. On Awake it
 * wires the activity and role attribute parts, but only when those children exist.
 */
using UnityEngine;

// The main screen of the game world.
public class MainPanel : UIScene
{
    public const string Path = "UI/Panel/Main/MainPanel";

    public ActivityPanel m_activity;
    public MainRoleAttribute m_roleAttribute;

    // Opened when the world is entered, closed when it is left.
    public static MainPanel Open()
    {
        MainPanel panel = Common.UIManager.Instance.FindUISceneByType<MainPanel>();
        if (panel == null)
        {
            panel = Common.UIManager.Instance.OpenScene<MainPanel>(Path, false, true);
        }
        return panel;
    }

    public static void Close()
    {
        Common.UIManager.Instance.CloseScene(Common.UIManager.Instance.FindUISceneByType<MainPanel>());
    }

    void Awake()
    {
        Transform activity = transform.Find("Anchor/Activity");
        if (activity != null)
        {
            // A missing child leaves its field null; RequireComponent is called only for children
            // that were found.
            m_activity = Common.UnityUtils.RequireComponent<ActivityPanel>(activity.gameObject);
        }
        Transform role = transform.Find("Anchor/RoleAttribute");
        if (role != null)
        {
            m_roleAttribute = Common.UnityUtils.RequireComponent<MainRoleAttribute>(role.gameObject);
        }
    }
}
