namespace Skill
{
    // Kinds of skill slots (carried by the OpenSkillSlot signal); the skill area fills in its members.
    public enum SkillTypeMark
    {
    }
}
