namespace AresResources
{
    // The original size of an image (from the image config bin).
    public class ImageConfigInfo
    {
        public string m_originfile;
        public int m_originWidth;
        public int m_originHeight;
    }
}
