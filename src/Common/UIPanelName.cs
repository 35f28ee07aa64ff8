namespace Common
{
    // Panels an item-jump can lead to.
    public enum UIPanelName
    {
        ImprovePanel,
        MAndPPanel,
        RideablePetSkillUpPanel,
    }
}
