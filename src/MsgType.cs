// Kinds of message box: a prompt the player acknowledges, or a message asking for a choice.
public enum MsgType
{
    SystemPrompt,
    SystemMsg,
}
