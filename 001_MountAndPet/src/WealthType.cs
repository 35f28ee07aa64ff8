// The player's currencies; the number is the coin type byte of the reward messages.
public enum WealthType
{
    Gold = 0,
    BindGold = 1,
    Diamond = 2,
    MagicCrystal = 3,
}
