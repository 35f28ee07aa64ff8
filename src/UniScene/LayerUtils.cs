namespace UniScene
{
    // Render layers of the client's objects.
    public static class LayerUtils
    {
        public const int UIRole = 8;        // models shown inside panels
        public const int UITop = 9;         // effects drawn over the UI
        public const int Destroyed = 31;    // objects waiting for their destroy at the end of the frame
    }
}
