/*
 * Holds the per-field loaders that CopymapScheduleSettle.ReadOne runs. The static constructor sets
 * only the collect loader, so the killmonster field stays null and is skipped.
 */
namespace Database
{
    using UniLuax;

    public class CopymapScheduleSettleEx
    {
        private static LoadComplexField OnLoadComplexField_collect;
        private static LoadComplexField OnLoadComplexField_killmonster;

        static CopymapScheduleSettleEx()
        {
            OnLoadComplexField_collect = new LoadComplexField(CopymapScheduleSettle.LoadComplexField_collection);
        }

        public static LoadComplexField onLoadComplexField_collect
        {
            get
            {
                return OnLoadComplexField_collect;
            }
        }

        public static LoadComplexField onLoadComplexField_killmonster
        {
            get
            {
                return OnLoadComplexField_killmonster;
            }
        }

        /// <summary>
        /// The hook signature: the instance being filled and a query on its row.
        /// </summary>
        public delegate void LoadComplexField(CopymapScheduleSettle data, LuaDatabase.Query q);
    }
}
