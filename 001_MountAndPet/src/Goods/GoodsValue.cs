namespace Goods
{
    // Display values of goods.
    public static class GoodsValue
    {
        // NGUI colour code ("rrggbb") of an item quality, white (0) to orange (5).
        static readonly string[] s_qualityColors = { "ffffff", "1eff00", "0070dd", "a335ee", "ff8000", "e6cc80" };

        public static string GetRGBColor(int quality)
        {
            if (quality < 0 || quality >= s_qualityColors.Length)
            {
                return s_qualityColors[0];
            }
            return s_qualityColors[quality];
        }
    }
}
