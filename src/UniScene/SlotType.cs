namespace UniScene
{
    // Equipment slots of a model, as the skins number them.
    public static class SlotType
    {
        public const int st_Back = 1;
    }
}
