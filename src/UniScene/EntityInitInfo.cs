namespace UniScene
{
    // What an entity is made from: its table id, scene code, place on the map and move status.
    public class EntityInitInfo
    {
        public uint m_id;
        public uint m_code;
        public float m_x;
        public float m_z;
        public float m_speed;
        public byte m_moveStatus;

        public virtual string MakeName()
        {
            return string.Format("{0}_{1}_{2}", GetType().Name, m_id, m_code);
        }

        // The model under Resources (without extension); null when the entity has no model.
        public virtual string GetModelPath()
        {
            return null;
        }
    }
}
