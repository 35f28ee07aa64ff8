// The currencies a reward or price can be in (each stands as an item row of the same id).
public enum WealthType
{
    Gold = 1,
    BindGold = 2,
    Diamond = 3,
    MagicCrystal = 4,
}
