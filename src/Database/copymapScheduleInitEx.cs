/*
 * Holds the optional per-field loaders that CopymapScheduleInit.ReadOne calls after copying a
 * row's scalar fields. The static constructor wires three of them to loader methods on
 * CopymapScheduleInit. The other four fields are never assigned here, so they stay null and
 * ReadOne skips them.
 */
namespace Database
{
    using UniLuax;

    public class CopymapScheduleInitEx
    {
        /// <summary>
        /// These fields are private and assigned only in the static constructor, so each one is
        /// either the loader set there or null.
        /// </summary>
        private static LoadComplexField OnLoadComplexField_addcollect;
        private static LoadComplexField OnLoadComplexField_addmonster;
        private static LoadComplexField OnLoadComplexField_coordinate;
        private static LoadComplexField OnLoadComplexField_elite;
        private static LoadComplexField OnLoadComplexField_monster;
        private static LoadComplexField OnLoadComplexField_pathfinding;
        private static LoadComplexField OnLoadComplexField_progress;

        static CopymapScheduleInitEx()
        {
            OnLoadComplexField_addmonster = new LoadComplexField(CopymapScheduleInit.LoadComplexField_addmonster);
            // The addcollect hook is bound to LoadComplexField_addObject, which stores into
            // m_addObj.
            OnLoadComplexField_addcollect = new LoadComplexField(CopymapScheduleInit.LoadComplexField_addObject);
            OnLoadComplexField_pathfinding = new LoadComplexField(CopymapScheduleInit.LoadComplexField_pathfinding);
        }

        public static LoadComplexField onLoadComplexField_addcollect
        {
            get
            {
                return OnLoadComplexField_addcollect;
            }
        }

        public static LoadComplexField onLoadComplexField_addmonster
        {
            get
            {
                return OnLoadComplexField_addmonster;
            }
        }

        public static LoadComplexField onLoadComplexField_coordinate
        {
            get
            {
                return OnLoadComplexField_coordinate;
            }
        }

        public static LoadComplexField onLoadComplexField_elite
        {
            get
            {
                return OnLoadComplexField_elite;
            }
        }

        public static LoadComplexField onLoadComplexField_monster
        {
            get
            {
                return OnLoadComplexField_monster;
            }
        }

        public static LoadComplexField onLoadComplexField_pathfinding
        {
            get
            {
                return OnLoadComplexField_pathfinding;
            }
        }

        public static LoadComplexField onLoadComplexField_progress
        {
            get
            {
                return OnLoadComplexField_progress;
            }
        }

        /// <summary>
        /// The signature every hook shares: the instance being filled and a query positioned on its
        /// Lua row.
        /// </summary>
        public delegate void LoadComplexField(CopymapScheduleInit data, LuaDatabase.Query q);
    }
}
