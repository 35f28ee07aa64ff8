/*
 * Holds one static LoadComplexField callback, set once at type initialization to
 * Item.onLoadComplexField_ItemJump; it takes an Item and a query, and callers read it through
 * onLoadComplexField_Relation_UI.
 */
using System; // Type, Exception etc.
using System.Collections.Generic; // List<T>
using UnityEngine;
using UniLua; // ILuaState 
using UniLuax; // LuaDatabase

namespace Database
{
  public class ItemEx
  {
    public delegate void LoadComplexField(Item data, LuaDatabase.Query q);

    private static LoadComplexField OnLoadComplexField_Relation_UI;
    public static LoadComplexField onLoadComplexField_Relation_UI { get { return OnLoadComplexField_Relation_UI; } }

    static ItemEx()
    {
      OnLoadComplexField_Relation_UI = new LoadComplexField(Database.Item.onLoadComplexField_ItemJump);
    }
  }
}
