/*
 * Options for loading scene assets; only prefab-only async loading exists.
 */
namespace UniScene
{
    public enum AssetLoadOption
    {
        AsyncLoadPrefabOnly,
    }
}
