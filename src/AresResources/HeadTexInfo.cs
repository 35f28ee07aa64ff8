namespace AresResources
{
    // Where the head sits in an NPC image (from the NPC image config XML).
    public class HeadTexInfo
    {
        public string m_originfile;
        public float headImageTop;
        public float headImageBottom;
        public float headImageLeft;
        public float headImageRight;
    }
}
