using System;
using UnityEngine;

namespace UniScene
{
    // A model load: the prefab and what to run on each model made from it. True when the prefab
    // is there.
    public class ResHolder
    {
        private GameObject m_prefab;
        private object m_userData;
        private Action<GameObject, object> m_onLoaded;

        public ResHolder(GameObject prefab, object userData, Action<GameObject, object> onLoaded)
        {
            m_prefab = prefab;
            m_userData = userData;
            m_onLoaded = onLoaded;
        }

        public GameObject Instantiate()
        {
            GameObject model = UnityEngine.Object.Instantiate(m_prefab);
            model.name = m_prefab.name;
            if (m_onLoaded != null)
            {
                m_onLoaded(model, m_userData);
            }
            return model;
        }

        public static implicit operator bool(ResHolder holder)
        {
            return holder != null && holder.m_prefab != null;
        }
    }
}
