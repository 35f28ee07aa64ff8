// One piece of a chat message (a run of text, a face or an item link); a message is a list of them.
public class CNode
{
    public string m_text;

    public CNode(string text)
    {
        m_text = text;
    }

    // The text the node shows when the message is written out as one line.
    public virtual string GetDisplayText()
    {
        return m_text;
    }
}
