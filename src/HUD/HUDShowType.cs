namespace HUD
{
    // How the HUD shows heads on the current map.
    public enum HUDShowType
    {
        None,
        DarkLand,
        CrossServerBattle,
    }
}
