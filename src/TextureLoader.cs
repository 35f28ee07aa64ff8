using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// Loads the textures panels show and takes them back; a texture is freed when every load of it has
// been given back.
public static class TextureLoader
{
    static readonly Dictionary<Texture2D, int> s_loads = new Dictionary<Texture2D, int>();

    // The texture arrives on a later frame, so the caller may be gone by then.
    public static void AsyncLoadTexture(string path, Action<UnityEngine.Object> onLoaded)
    {
        Root.coro.StartCoroutine(Load(path, onLoaded));
    }

    static IEnumerator Load(string path, Action<UnityEngine.Object> onLoaded)
    {
        yield return null;
        Texture2D tex = ResourcesManager.sharedInstance.SyncLoadUIAsset<Texture2D>(path);
        if (tex != null)
        {
            int count;
            s_loads.TryGetValue(tex, out count);
            s_loads[tex] = count + 1;
        }
        onLoaded(tex);
    }

    public static void UnloadTexture(ref Texture2D tex)
    {
        if (tex == null)
        {
            return;
        }
        int count;
        if (s_loads.TryGetValue(tex, out count) && count > 1)
        {
            s_loads[tex] = count - 1;
        }
        else
        {
            s_loads.Remove(tex);
            UnityEngine.Object.Destroy(tex);
        }
        tex = null;
    }

    // Gives back the material's texture and frees the material.
    public static void UnloadMaterial(Material mat)
    {
        if (mat == null)
        {
            return;
        }
        Texture2D tex = mat.mainTexture as Texture2D;
        UnloadTexture(ref tex);
        UnityEngine.Object.Destroy(mat);
    }
}
