/*
 * Records the last-write times of Lua source files and reports whether a file differs from the
 * time recorded for it. A FileSystemWatcher on the Lua root, subdirectories included, forwards
 * Changed events onto the Unity thread dispatcher, where they reach OnFileChanged. Timestamps are
 * UTC file times keyed by full path: CacheFileTimeStamp stores one, TryGet reads it back, and
 * FileHasChanged compares the cached time with the file's current write time.
 */
using Common.Collections.Generic;
using System.IO;
using System;

namespace Common
{
    /// <summary>
    /// Lua 源代码文件监控
    /// </summary>
    public class LuaSourceFileWatchDog
    {
        private FileSystemWatcher m_watcher;
        private Dictionary<string, long> m_fileStamps = new Dictionary<string, long>();

        public LuaSourceFileWatchDog()
        {
            m_watcher = new FileSystemWatcher(FileUtils.LUAFILE_LUA_ROOT);
            m_watcher.IncludeSubdirectories = true;
            m_watcher.Changed += _OnFileChanged;
            m_watcher.EnableRaisingEvents = true;
        }

		~LuaSourceFileWatchDog()
        {
            if (m_watcher != null)
            {
                m_watcher.Dispose();
                m_watcher = null;
            }
        }

        private void _OnFileChanged(object sender, FileSystemEventArgs e)
		{
			// The event arrives on a watcher thread, so the helper is ensured before Dispatcher is
			// read, and the event is dropped when no dispatcher exists.
			UnityThreadHelper.EnsureHelper ();
			if (UnityThreadHelper.Dispatcher != null) {
				UnityThreadHelper.Dispatcher.Dispatch(() => {
		            OnFileChanged(sender, e);
				});
			}
		}

		public bool CacheFileTimeStamp(string fullPath)
		{
			if (File.Exists(fullPath))
            {
				long fileTimeUtc = File.GetLastWriteTimeUtc(fullPath).ToFileTimeUtc();
                m_fileStamps[fullPath] = fileTimeUtc;
                return true;
			}

            return false;
		}

        public bool TryGet(string fullPath, out long fileTimeUtc)
		{
			return m_fileStamps.TryGetValue(fullPath, out fileTimeUtc);
		}

		/// <summary>
		/// Returns false once the watcher is gone. Otherwise it returns true when the file is
		/// missing, was never cached, or has a different write time. Example: cached 100 and
		/// current 100 gives false; current 105 gives true.
		/// </summary>
		public bool FileHasChanged(string fullPath)
		{
			if (m_watcher != null)
			{
				// Backslashes become forward slashes before the lookup, so the key must have been
				// cached in that form to match.
				fullPath = fullPath.Replace('\\', '/');

                if (File.Exists(fullPath))
				{
					long fileTimeUtc = 0;
					if (!m_fileStamps.TryGetValue(fullPath, out fileTimeUtc))
					{
						return true;
					}

					long currentFileTime = File.GetLastWriteTimeUtc(fullPath).ToFileTimeUtc();
                    if (fileTimeUtc == currentFileTime)
					{
						return false;
					}
				}

				return true;
			}

			return false;
		} 

        private void OnFileChanged(object sender, FileSystemEventArgs e)
        {

        }
    }
}
