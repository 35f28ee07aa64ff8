using UniScene;

namespace PelnoTra
{
    // The model of a player.
    public class RoleSkin : EntitySkin
    {
        // The model parts a fashion can dress.
        public enum EquipType
        {
            Weapon,
            Offhand,
            Body,
        }

        private Character m_owner;

        public RoleSkin(Character owner)
        {
            m_owner = owner;
        }
    }
}
