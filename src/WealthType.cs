// The player's currencies; the number is the coin type byte of the reward messages.
public enum WealthType
{
    Gold = 1,
    BindGold = 2,
    Diamond = 3,
    MagicCrystal = 4,
}
