using System.Collections.Generic;
using UnityEngine;

namespace UniScene.VFX
{
    // The effects played on one model, stopped together.
    public class BindVFXContainer
    {
        private Transform m_target;
        private readonly List<uint> m_ids = new List<uint>();

        public void Bind(Transform target)
        {
            m_target = target;
        }

        // The effect goes under parent (the bound model when null) at offset.
        public void Play(string path, bool follow, Transform parent, Transform lookAt, int layer, float scale, float time, Vector3 offset, bool autoStop = true, bool loop = false)
        {
            Transform at = parent != null ? parent : m_target;
            m_ids.Add(Singleton<VFXManager>.Instance.Play(path, at, offset, layer));
        }

        public void StopAll()
        {
            foreach (uint id in m_ids)
            {
                Singleton<VFXManager>.Instance.Remove(id);
            }
            m_ids.Clear();
        }
    }
}
