// The king's profile screen; it counts the praises the king gets while it is open.
public class KingAttributePanel : UIScene
{
    private int m_praiseNum;

    public void addPaiseNum()
    {
        m_praiseNum++;
        UILabel label = GetChildComponent<UILabel>("Anchor/Praise");
        if (label != null)
        {
            label.text = m_praiseNum.ToString();
        }
    }
}
