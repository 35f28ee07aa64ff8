using UnityEngine;

namespace Goods
{
    // What an item's quality looks like.
    public static class GoodsValue
    {
        static readonly Color[] s_colors =
        {
            Color.white,
            new Color(0.2f, 0.8f, 0.2f),
            new Color(0.2f, 0.5f, 1f),
            new Color(0.7f, 0.3f, 0.9f),
            new Color(1f, 0.6f, 0.1f),
            Color.red,
        };

        // Qualities past the last color take the last one.
        public static Color GetColor(int quality)
        {
            return s_colors[Mathf.Clamp(quality, 0, s_colors.Length - 1)];
        }
    }
}
