using Database;
using UnityEngine;

namespace Goods
{
    // Game-wide tuning values by name, read from the GlobalSetup table (first value of setpara).
    public static class GoodsValue
    {
        // The named value, or def when the table has no such row.
        public static T GetValue<T>(string name, T def)
        {
            GlobalSetup data = GlobalSetup.Get(name);
            if (data == null || data.setpara == null || data.setpara.GetArrayCount() == 0)
            {
                return def;
            }
            return data.setpara.Get<T>(0);
        }

        static readonly Color[] s_qualityColors =
        {
            Color.white,
            new Color(0.2f, 0.8f, 0.2f),
            new Color(0.2f, 0.5f, 1f),
            new Color(0.7f, 0.3f, 0.9f),
            new Color(1f, 0.6f, 0.1f),
            Color.red,
        };

        // The name color of an item quality; qualities past the last take the last color.
        public static Color GetColor(int quality)
        {
            return s_qualityColors[Mathf.Clamp(quality, 0, s_qualityColors.Length - 1)];
        }
    }
}
