// One button of a message box: its caption and what clicking it does (the box closes either way).
public class ButtonInformation
{
    public string buttonName;
    public UIEventListener.VoidDelegate buttonDelegate;
}
