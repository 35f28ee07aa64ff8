// The atlases UI sprites come from.
public enum ResourceType
{
    Public,
    Item,
    Skill,
}
