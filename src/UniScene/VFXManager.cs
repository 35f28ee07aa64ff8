using System.Collections.Generic;
using UnityEngine;

namespace UniScene
{
    // Plays visual effects: an effect prefab (under VFX/) put into the scene and known by an id
    // until it is removed.
    public class VFXManager : Singleton<VFXManager>
    {
        public const string Root = "VFX/";

        uint m_lastId = 0;
        readonly Dictionary<uint, GameObject> m_effects = new Dictionary<uint, GameObject>();

        public uint PlayAt(string path, Vector3 position, int layer)
        {
            return Play(path, null, position, layer);
        }

        // The effect follows parent, placed at offset from it.
        public uint Play(string path, Transform parent, Vector3 offset, int layer)
        {
            GameObject prefab = ResourcesManager.sharedInstance.SyncLoadUIAsset<GameObject>(Root + path);
            GameObject go = UnityEngine.Object.Instantiate(prefab);
            go.name = prefab.name;
            if (parent != null)
            {
                go.transform.parent = parent;
                go.transform.localPosition = offset;
            }
            else
            {
                go.transform.position = offset;
            }
            Common.UnityUtils.SetLayer(go, layer);
            m_effects[++m_lastId] = go;
            return m_lastId;
        }

        public void Remove(uint id)
        {
            GameObject go;
            if (m_effects.TryGetValue(id, out go))
            {
                m_effects.Remove(id);
                UnityEngine.Object.Destroy(go);
            }
        }
    }
}
