/*
 * Publishes the loader hook that Mount.ReadOne invokes for the Speed field; the static constructor
 * points it at Mount.onLoadComplexField_Speed, and it is the only hook defined here.
 */
using UniLua;
using UniLuax;

namespace Database
{
    public class MountEx
    {
        public delegate void LoadComplexField(Mount data, UniLuax.LuaDatabase.Query q);

        private static LoadComplexField OnLoadComplexField_Speed;
        public static LoadComplexField onLoadComplexField_Speed { get { return OnLoadComplexField_Speed; } }
        static MountEx()
        {
            //U3D
            OnLoadComplexField_Speed = Mount.onLoadComplexField_Speed;
        }
    }
}
