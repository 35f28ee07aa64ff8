namespace PelnoTra
{
    // The player this client plays.
    public class LocalPlayer : Player
    {
        public LPSkillComponent skillComponent = new LPSkillComponent();

        public override bool IsLocal()
        {
            return true;
        }
    }
}
