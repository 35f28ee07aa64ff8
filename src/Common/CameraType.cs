namespace Common
{
    // The cameras UIManager keeps: the UI, the UI layer drawn on top, and the 3D camera of model previews.
    public enum CameraType
    {
        UI,
        UITop,
        ThreeD,
    }
}
