using System.Collections.Generic;
using Common;
using NewMission;

// The panels the game keeps one of: the message box (messages wait their turn by priority) and
// the NPC dialog box of the effect queue.
public class SinglePanelMgr : Singleton<SinglePanelMgr>
{
    public static SinglePanelMgr sharedInstance { get { return Instance; } }

    class Message
    {
        public MsgType type;
        public string text;
        public ButtonInformation first;
        public ButtonInformation second;
        public int closeTime;
        public MsgPriority priority;
        public bool isMonopolize;
    }

    readonly List<Message> m_waiting = new List<Message>();

    // Shows text in the message box, or queues it behind the box on screen. first is the OK
    // button (a plain OK when null), second an optional cancel button. closeTime > 0 closes the
    // box by itself after that many seconds; isMonopolize blocks touches to the panels below.
    public void MessagePanel(MsgType type, string text, ButtonInformation first = null, ButtonInformation second = null,
        int closeTime = 0, MsgPriority priority = MsgPriority.Low, bool isMonopolize = false)
    {
        Message msg = new Message();
        msg.type = type;
        msg.text = text;
        msg.first = first;
        msg.second = second;
        msg.closeTime = closeTime;
        msg.priority = priority;
        msg.isMonopolize = isMonopolize;

        int at = m_waiting.FindIndex(m => m.priority < priority);
        m_waiting.Insert(at < 0 ? m_waiting.Count : at, msg);
        if (UIManager.Instance.FindUISceneByType<MessageBoxPanel>() == null)
        {
            ShowNextMessage();
        }
    }

    // Called when a box closes: the next waiting message, if any, shows.
    public void ShowNextMessage()
    {
        if (m_waiting.Count == 0)
        {
            return;
        }
        Message msg = m_waiting[0];
        m_waiting.RemoveAt(0);
        MessageBoxPanel box = UIManager.Instance.OpenScene<MessageBoxPanel>(MessageBoxPanel.Path, msg.isMonopolize, true);
        box.Show(msg.type, msg.text, msg.first, msg.second, msg.closeTime);
    }

    // Closes the open panel of type T, if any.
    public static void ClosePanel<T>() where T : UIScene
    {
        UIManager.Instance.CloseScene(UIManager.Instance.FindUISceneByType<T>());
    }

    // The countdown panel when it is open, else null.
    public CountDownPanel TryGetCountDownPanel()
    {
        return UIManager.Instance.FindUISceneByType<CountDownPanel>();
    }

    // The welfare panel when it is open, else null.
    public WelfarePanel TryWelfarePanel()
    {
        return UIManager.Instance.FindUISceneByType<WelfarePanel>();
    }

    // The king's profile screen when it is open.
    public KingAttributePanel TryGetKingAttributePanel
    {
        get { return UIManager.Instance.FindUISceneByType<KingAttributePanel>(); }
    }

    public NpcShowOnePanel GetShowOnePanel()
    {
        return UIManager.Instance.FindUISceneByType<NpcShowOnePanel>();
    }

    // Opens the NPC dialog box.
    public NpcShowOnePanel NPCShowOnePanel
    {
        get { return UIManager.Instance.OpenScene<NpcShowOnePanel>(NpcShowOnePanel.Path, true, true); }
    }

    // The login panels, opened from their views when not open yet; the start screen stays visible
    // under them.
    public StartGamePanel startGamePanel { get { return LoginPanelOf<StartGamePanel>(); } }
    public StartGameNoticePanel startGameNoticePanel { get { return LoginPanelOf<StartGameNoticePanel>(); } }
    public LoginPanel loginPanel { get { return LoginPanelOf<LoginPanel>(); } }
    public LoginServerListPanel loginServerListPanel { get { return LoginPanelOf<LoginServerListPanel>(); } }

    T LoginPanelOf<T>() where T : UIScene
    {
        T panel = UIManager.Instance.FindUISceneByType<T>();
        if (panel == null)
        {
            panel = UIManager.Instance.OpenScene<T>(PelnoTra.EquipTool.MakeLoginPanelPath(typeof(T).Name), false, true);
        }
        return panel;
    }
}
