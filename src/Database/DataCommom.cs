/*
 * Reads a player's experience value from the "player_base" dataset, which the static constructor
 * loads on first use of the class.
 */
using UnityEngine;

namespace Database {
  public class DataCommom {
    const string DBName_PlayerBase = "player_base";

    static DataCommom () {
      UniLuax.LuaDatabase.sharedInstance.Load(DBName_PlayerBase);
    }

    public static int GetPlayerExp (int level, int career) {
      // Returned unchanged when the query throws; the exception is logged, not rethrown.
      var ret = 31951209;
      try {
        var query_stmt = string.Format("Database.player_base[{0}][{1}].Exp", level, career);
        ret = UniLuax.LuaDatabase.sharedInstance.QueryValue<int>(query_stmt);
      } catch (System.Exception ex) {
        Common.ULogFile.sharedInstance.LogException(ex);
      }
      return ret;
    }
  }
}
