/*
 * Turns a project asset path into the key the engine's Resources loader takes, then loads it.
 */
using UnityEngine;

namespace Common
{
    public static class AssetsUtils
    {
        public static readonly string m_extPrefab = ".prefab";

        // Loads through the engine's Resources, which takes the path under Assets/Resources
        // without the extension.
        public static Object ResourcesLoad(string path, string extension)
        {
            const string resourcesRoot = "Assets/Resources/";
            if (path.StartsWith(resourcesRoot))
            {
                path = path.Substring(resourcesRoot.Length);
            }
            // Example: Assets/Resources/UI/Item/Inventory.prefab with .prefab becomes
            // UI/Item/Inventory; a path outside the root, or one ending in another extension,
            // keeps that part unchanged.
            if (!string.IsNullOrEmpty(extension) && path.EndsWith(extension))
            {
                path = path.Substring(0, path.Length - extension.Length);
            }
            return Resources.Load(path);
        }
    }
}
