// Kinds of friend lists (carried by the friend signals); the friend area fills in its members.
public enum TFriendType
{
}
