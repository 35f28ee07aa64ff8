using Common;
using UniLua;
using UniLuax;

namespace Database
{
    /// <summary>
    /// Helpers the generated tables use to read dataset fields.
    /// </summary>
    public static class Dataset
    {
        // Lua strings come out of the UTF-8 adapter already decoded.
        public static string DecodeFromUtf8(string text)
        {
            return text;
        }

        /// <summary>
        /// The array in the row's field, or null when the field is not a table.
        /// </summary>
        public static DataTable LoadArray(string field, LuaDatabase.Query q)
        {
            if (!q.IsTable())
            {
                return null;
            }

            var L = q.LuaState;
            int top = L.GetTop();
            try
            {
                q.GetField(field);
                if (!L.IsTable(-1))
                {
                    return null;
                }

                var table = new DataTable();
                ReadLuaArray(L, table);
                return table;
            }
            finally
            {
                L.SetTop(top);
            }
        }

        /// <summary>
        /// Copies t[1..#t] of the table at -1 into table, nested tables as DataTables. The stack is
        /// left as it was.
        /// </summary>
        public static void ReadLuaArray(ILuaState L, DataTable table)
        {
            int count = L.RawLen(-1);
            for (int i = 1; i <= count; ++i)
            {
                L.RawGetI(-1, i);
                switch (L.Type(-1))
                {
                    case LuaType.LUA_TNUMBER:
                        table.Add(new DataTable.Value(L.ToNumber(-1)));
                        break;
                    case LuaType.LUA_TBOOLEAN:
                        table.Add(new DataTable.Value(L.ToBoolean(-1)));
                        break;
                    case LuaType.LUA_TSTRING:
                        table.Add(new DataTable.Value(L.ToString(-1)));
                        break;
                    case LuaType.LUA_TTABLE:
                        var sub = new DataTable();
                        ReadLuaArray(L, sub);
                        table.Add(new DataTable.Value(sub));
                        break;
                    default:
                        table.Add(new DataTable.Value(null));
                        break;
                }
                L.Pop(1);
            }
        }
    }
}
