// The base attributes of a character (carried by the AttributeChange signals); the entity model fills in its members.
public enum RolebaseAttribute
{
}
