namespace HUD
{
    // The kind of head bar an entity gets; each kind can have components switched off.
    public enum HUDTargetType
    {
        None,
        PlayerBar,
        LocalPlayerBar,
        RemotePlayerBar,
        PetBar,
        SummPetBar_Local,
        SummPetBar_Remote,
        SystemPetBar_Local,
        SystemPetBar_Remote,
    }
}
