using System;
using System.Collections.Generic;

namespace Database
{
    /// <summary>
    /// The datasets that a table's static constructor loaded, with the table type.
    /// </summary>
    public static class DBLoadedItems
    {
        static Dictionary<string, Type> m_autoLoaded = new Dictionary<string, Type>();

        public static void MarkAutoLoaded(string name, Type type)
        {
            m_autoLoaded[name] = type;
        }
    }
}
