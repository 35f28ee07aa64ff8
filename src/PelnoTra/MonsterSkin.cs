using UniScene;

namespace PelnoTra
{
    // The model of a monster.
    public class MonsterSkin : EntitySkin
    {
        private Character m_owner;

        public MonsterSkin(Character owner)
        {
            m_owner = owner;
        }
    }
}
