using Common;

// Warnings and errors of the launch flow, shown to the player in a message box.
public static class LeveledMessageBox
{
    public static void LogMessageBox(string msg)
    {
        ULogFile.sharedInstance.LogWarningEx("MessageBox", msg);
        Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt, msg);
    }
}
