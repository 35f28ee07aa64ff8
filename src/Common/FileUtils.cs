/*
 * Derives the shipped-file roots lazily from the program's base directory; the Lua and Database
 * roots stay empty until GetAssetRoot first runs.
 */
using System.IO;

namespace Common
{
    // Roots of the files shipped with the client (Assets/StreamingAssets beside the program).
    public static class FileUtils
    {
        public static string ASSETSPATH = "";
        public static string LUAFILE_LUA_ROOT = "";
        public static string DataBaseFile_DB_ROOT = "";

        public static string GetAssetRoot()
        {
            if (string.IsNullOrEmpty(ASSETSPATH))
            {
                // The trailing slash lets the other roots be built by plain string concatenation.
                ASSETSPATH = Path.Combine(System.AppContext.BaseDirectory, "Assets", "StreamingAssets") + "/";
                LUAFILE_LUA_ROOT = ASSETSPATH + "Lua/";
                DataBaseFile_DB_ROOT = ASSETSPATH + "Database/";
            }
            return ASSETSPATH;
        }
    }
}
