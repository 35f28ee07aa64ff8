/*
 * Holds optional per-field loader hooks for Monster records as static delegates behind read-only
 * getters. The static constructor wires only the MonsterSkill and MonsterExSkill hooks to methods
 * on Monster, so the MonsterBorn and worldlevel getters keep returning null.
 */
using UniLua;
using UniLuax;

namespace Database
{
    public class MonsterEx
    {
        /// <summary>
        /// Hook signature: receives the record being built and the query over its source row.
        /// </summary>
        public delegate void LoadComplexField(Monster data, UniLuax.LuaDatabase.Query q);

        private static LoadComplexField OnLoadComplexField_MonsterBorn;
        public static LoadComplexField onLoadComplexField_MonsterBorn { get { return OnLoadComplexField_MonsterBorn; } }
        private static LoadComplexField OnLoadComplexField_MonsterSkill;
        public static LoadComplexField onLoadComplexField_MonsterSkill { get { return OnLoadComplexField_MonsterSkill; } }
        private static LoadComplexField OnLoadComplexField_worldlevel;
        public static LoadComplexField onLoadComplexField_worldlevel { get { return OnLoadComplexField_worldlevel; } }
        private static LoadComplexField OnLoadComplexField_MonsterExSkill;
        public static LoadComplexField onLoadComplexField_MonsterExSkill { get { return OnLoadComplexField_MonsterExSkill; } }
        static MonsterEx()
        {
            //U3D
            OnLoadComplexField_MonsterSkill = Monster.LoadComplexField_MonsterSkill;
            OnLoadComplexField_MonsterExSkill = Monster.LoadComplexField_MonsterExSkill;
        }
    }
}
