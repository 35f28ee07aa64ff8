/*
 * Holds the two hooks Wildboss.ReadOne calls for complex fields. The static constructor points pos
 * at Wildboss.onLoadComplexField_BossPos and item at Wildboss.onLoadComplexField_Items, and the
 * getters hand these out.
 */
namespace Database
{
    using UniLua;
    using UniLuax;

    public class WildbossEx
    {
        private static LoadComplexField OnLoadComplexField_item;
        private static LoadComplexField OnLoadComplexField_pos;

        static WildbossEx()
        {
            LoadComplexField field = new LoadComplexField(Wildboss.onLoadComplexField_BossPos);
            OnLoadComplexField_pos = field;
            OnLoadComplexField_item = new LoadComplexField(Wildboss.onLoadComplexField_Items);
        }
        /// <summary>
        /// A handler receives the record being built and the query on its row.
        /// </summary>
        public delegate void LoadComplexField(Wildboss data, LuaDatabase.Query q);


        public static LoadComplexField onLoadComplexField_item
        {
            get
            {
                return OnLoadComplexField_item;
            }
        }

        public static LoadComplexField onLoadComplexField_pos
        {
            get
            {
                return OnLoadComplexField_pos;
            }
        }
    }
}
