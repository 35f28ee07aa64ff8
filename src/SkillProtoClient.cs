// How a skill is shown on the client: the clip its user plays, and the missile it sends (empty
// for a skill cast next to its target).
public class SkillProtoClient
{
    public uint m_id;
    public string m_action;
    public string m_missileSfx;
}
