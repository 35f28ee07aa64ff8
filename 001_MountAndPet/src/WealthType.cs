// Kinds of money.
public enum WealthType
{
    Gold,
    BindGold,
    Diamond,
}
