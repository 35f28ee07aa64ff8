namespace HUD
{
    // The marks shown over a head: none, a quest monster (selected or not), a PK-protected player.
    public enum ModMarkType
    {
        MARK_DEFAULT,
        MARK_QUESTMONSTER_SELECTED,
        MARK_QUESTMONSTER_NOSELECTED,
        MARK_PLAYER_PKPROTECTED,
    }
}
