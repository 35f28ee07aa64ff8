using UniScene;

namespace PelnoTra
{
    // The model of a player.
    public class RoleSkin : EntitySkin
    {
        private Character m_owner;

        public RoleSkin(Character owner)
        {
            m_owner = owner;
        }
    }
}
