// Menus that can prompt the player (carried by the PlayerPrompt signal); the menu area fills in its members.
public enum TMenuType
{
}
