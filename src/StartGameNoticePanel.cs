/// <summary>
/// The notice shown over the start screen.
/// </summary>
public class StartGameNoticePanel : UIScene
{
    public void ShowContent(string content)
    {
        GetChildComponent<UILabel>("Content").text = content;
    }
}
