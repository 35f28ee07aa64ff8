namespace Fashion
{
    // The slot a fashion dresses; the numbers are those of the fashion table and the screen's tabs.
    public enum FashionType
    {
        Weapon = 6,
        MinorHand = 7,
        Clothes = 8,
    }
}
