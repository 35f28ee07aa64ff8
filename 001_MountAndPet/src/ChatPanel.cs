using System.Collections.Generic;

/// <summary>
/// The chat screen (its insert panel is the InsertPanel under "Anchor/InsertPanel"). It keeps the messages the player has sent, oldest first, for the history
/// picker.
/// </summary>
public class ChatPanel : UIScene
{
    public const string Path = "UI/Panel/ChatSystem/ChatPanel";

    static List<List<CNode>> s_history = new List<List<CNode>>();

    public static List<List<CNode>> GetHistory()
    {
        return s_history;
    }
}
