using System.Collections.Generic;

/// <summary>
/// The chat screen. It keeps the messages the player has sent, oldest first, for the history
/// picker.
/// </summary>
public class ChatPanel : UIScene
{
    static List<List<CNode>> s_history = new List<List<CNode>>();

    public static List<List<CNode>> GetHistory()
    {
        return s_history;
    }
}
