using Database;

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
    }
}
