using System.IO;
using UniLua;

namespace Common
{
    /// <summary>
    /// Dataset files under FileUtils.DataBaseFile_DB_ROOT. Names are relative to that root.
    /// </summary>
    public static class DataBaseFile
    {
        private static string GetFullPath(string filename)
        {
            return Path.Combine(FileUtils.DataBaseFile_DB_ROOT, filename);
        }

        public static bool Readable(string filename)
        {
            return File.Exists(GetFullPath(filename));
        }

        /// <summary>
        /// Opens a source dataset; a file that cannot be opened raises a Lua error.
        /// </summary>
        public static Stream OpenFile(string filename)
        {
            try
            {
                return File.OpenRead(GetFullPath(filename));
            }
            catch (IOException e)
            {
                throw new LuaRuntimeException(e.Message);
            }
        }

        /// <summary>
        /// Reads a compiled dataset whole. The shipped ones are plain; nothing is decrypted.
        /// </summary>
        public static Stream OpenBinFile(string filename)
        {
            try
            {
                return new MemoryStream(File.ReadAllBytes(GetFullPath(filename)));
            }
            catch (IOException e)
            {
                throw new LuaRuntimeException(e.Message);
            }
        }
    }
}
