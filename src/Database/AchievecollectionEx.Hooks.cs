/*
 * Holds the items-column loader hook that Achievecollection.ReadOne calls after copying the scalar
 * fields; it is bound to Achievecollection.LoadComplexField_items.
 */
using Common;
using UnityEngine;
using UniLua;
using UniLuax;

namespace Database
{
    public class AchievecollectionEx
    {
        public delegate void LoadComplexField(Achievecollection data, LuaDatabase.Query q);

        static LoadComplexField OnLoadComplexField_items = Achievecollection.LoadComplexField_items;
        public static LoadComplexField onLoadComplexField_items { get { return OnLoadComplexField_items; } }
    }
}
