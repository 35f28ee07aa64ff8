using Database;
using UnityEngine;

namespace Goods
{
    // Values of goods: game-wide tuning values by name (GlobalSetup) and display colours.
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

        // NGUI colour code ("rrggbb") of an item quality, white (0) to gold (5).
        static readonly string[] s_qualityColors = { "ffffff", "1eff00", "0070dd", "a335ee", "ff8000", "e6cc80" };

        public static string GetRGBColor(int quality)
        {
            if (quality < 0 || quality >= s_qualityColors.Length)
            {
                return s_qualityColors[0];
            }
            return s_qualityColors[quality];
        }

        // The quality's colour as a Color.
        public static Color GetColor(int quality)
        {
            int rgb = System.Convert.ToInt32(GetRGBColor(quality), 16);
            return new Color((rgb >> 16 & 0xff) / 255f, (rgb >> 8 & 0xff) / 255f, (rgb & 0xff) / 255f);
        }
    }
}
