/*
 * Instantiates an entity's model from its resource into m_root and keeps the id it was made for.
 * Initialize returns false when no instance was created. Destroy removes the instance and clears
 * m_root, so a second call does nothing.
 */
using UnityEngine;

namespace UniScene
{
    // The model of an entity.
    public class EntitySkin
    {
        // An equip shown on the model.
        public class EquipInfoData
        {
            public int id;
        }

        protected int m_id;
        protected GameObject m_root;

        public GameObject root { get { return m_root; } }

        public virtual bool Initialize(int id, ResHolder resource)
        {
            m_id = id;
            m_root = resource.Instantiate();
            return m_root != null;
        }

        public virtual void Destroy()
        {
            if (m_root != null)
            {
                UnityEngine.Object.Destroy(m_root);
                m_root = null;
            }
        }
    }
}
