/*
 * Publishes the three reward-list loader hooks that MonthCard.ReadOne invokes, as static delegates
 * behind read-only getters. The static constructor points stage1, stage2 and firstday at the
 * matching MonthCard methods, so all three getters return non-null once the class is initialized.
 */
using UniLua;
using UniLuax;

namespace Database
{
    public class MonthCardEx
    {
        public delegate void LoadComplexField(MonthCard data, UniLuax.LuaDatabase.Query q);

        private static LoadComplexField OnLoadComplexField_stage1;
        public static LoadComplexField onLoadComplexField_stage1 { get { return OnLoadComplexField_stage1; } }
        private static LoadComplexField OnLoadComplexField_stage2;
        public static LoadComplexField onLoadComplexField_stage2 { get { return OnLoadComplexField_stage2; } }
        private static LoadComplexField OnLoadComplexField_firstday;
        public static LoadComplexField onLoadComplexField_firstday { get { return OnLoadComplexField_firstday; } }
        static MonthCardEx()
        {
            //U3D
            OnLoadComplexField_stage1 = MonthCard.LoadComplexField_stage1;
            OnLoadComplexField_stage2 = MonthCard.LoadComplexField_stage2;
            OnLoadComplexField_firstday = MonthCard.LoadComplexField_firstday;
        }
    }
}
