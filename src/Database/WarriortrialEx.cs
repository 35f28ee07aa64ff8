/*
 * Holds the per-field hooks that Warriortrial.ReadOne calls after reading a row's plain fields.
 * The static constructor points the Coordinate and firstkillaward hooks at Warriortrial's
 * handlers. The golden, gold and purple fields are never assigned, so their getters return null
 * and ReadOne skips them.
 */
namespace Database
{
    using Common;
    using UniLua;
    using UniLuax;

    public class WarriortrialEx
    {
        private static LoadComplexField OnLoadComplexField_golden;
        private static LoadComplexField OnLoadComplexField_gold;
        private static LoadComplexField OnLoadComplexField_Coordinate;
        private static LoadComplexField OnLoadComplexField_firstkillaward;
        private static LoadComplexField OnLoadComplexField_purple;

        static WarriortrialEx()
        {
            LoadComplexField field = new LoadComplexField(Warriortrial.onLoadComplexField_Coordinate);
            OnLoadComplexField_Coordinate = field;
            OnLoadComplexField_firstkillaward = new LoadComplexField(Warriortrial.onLoadComplexField_firstkillaward);
        }
        /// <summary>
        /// A handler receives the record being built and the query on its row, and writes what it
        /// reads into the record's fields.
        /// </summary>
        public delegate void LoadComplexField(Warriortrial data, LuaDatabase.Query q);


        public static LoadComplexField onLoadComplexField_Coordinate
        {
            get
            {
                return OnLoadComplexField_Coordinate;
            }
        }

        public static LoadComplexField onLoadComplexField_firstkillaward
        {
            get
            {
                return OnLoadComplexField_firstkillaward;
            }
        }

        public static LoadComplexField onLoadComplexField_gold
        {
            get
            {
                return OnLoadComplexField_gold;
            }
        }

        public static LoadComplexField onLoadComplexField_golden
        {
            get
            {
                return OnLoadComplexField_golden;
            }
        }

        public static LoadComplexField onLoadComplexField_purple
        {
            get
            {
                return OnLoadComplexField_purple;
            }
        }
    }
}
