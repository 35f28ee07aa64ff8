/*
 * Adds items-column handling to Achievecollection. The loader stores the row's items array as a
 * DataTable, GetItems copies it into a list of ints, and GetTotalItemsCount adds up those list
 * lengths across every sorted key.
 */
using Common;
using System.Collections.Generic;
using UnityEngine;
using UniLua;
using UniLuax;

namespace Database
{
    public partial class Achievecollection
    {
        internal static void LoadComplexField_items(Achievecollection data, LuaDatabase.Query q)
        {
            data.m_itemsTable = Dataset.LoadArray("items", q);
        }

        /// <summary>
        /// 获取集合中物品列表
        /// </summary>
        /// <returns></returns>
        public List<int> GetItems()
        {
            int arrayCount = m_itemsTable.GetArrayCount();
            List<int> itemList = null;

            // Returns null rather than an empty list when the array has no entries, so callers
            // must check for null, as GetTotalItemsCount does.
            if (arrayCount > 0)
            {
                itemList = new List<int>();
                for (int i = 0; i < arrayCount ; ++i)
			    {
                    itemList.Add(m_itemsTable.GetInteger(i));
			    }
            }

            return itemList;
        }

        /// <summary>
        /// 获取集合中物品总数
        /// </summary>
        /// <returns></returns>
        public static int GetTotalItemsCount()
        {
            // Each key is fetched through Get, which caches every collection it reads. E.g. two
            // collections with items [1, 2] and [3] give 3.
            List<int> keyList = GetKeys(true);

            int totalCount = 0;
            for (int i = 0; i < keyList.Count; ++i)
            {
                Achievecollection achieveCollection = Get(keyList[i]);
                List<int> items = achieveCollection.GetItems();
                if (items != null)
                {
                    totalCount += items.Count;
                }
            }

            return totalCount;
        }
    }
}
