using Common;
using UniLua;

namespace UniLuax
{
    /// <summary>
    /// Forwards to Database.Dataset for callers that name it under UniLuax.
    /// </summary>
    public static class Dataset
    {
        public static void ReadLuaArray(ILuaState L, DataTable table)
        {
            Database.Dataset.ReadLuaArray(L, table);
        }
    }
}
