namespace AresResources
{
    // How a file of the resource list (.f.ls) is shipped.
    public enum ClassesType
    {
        RESOURCES,          // an asset under Assets/Resources, packed into a .unity3d bundle
        STREAMINGASSETS,    // a file shipped as it is
        LEVEL,              // a scene, packed under Assets/Scenes
    }
}
