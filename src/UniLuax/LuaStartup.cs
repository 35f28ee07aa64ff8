/*
 * Brings the Lua runtime up once, tears it down, or rebuilds it. Startup attaches an init hook
 * that opens the database and registers Unity types with TypeHelper. It then initializes
 * LuaTasker, runs Startup.lua from the Lua root when it exists, and clears the main thread's
 * stack. m_initialized makes repeated Initialize and Uninitialize calls no-ops. ReInitialize
 * closes everything unconditionally, reruns Startup and reloads every LuaBehaviour.
 */
using System;
using System.IO;
using UnityEngine;
using UniLua;
using Common;

namespace UniLuax
{
    public static class LuaStartup
    {
        private const string   StartupFile = "Startup.lua";
        private static LuaInitHook.LuaInit lg;
        private static bool   m_initialized = false;
        // Use this for initialization
        public static void Initialize ()
        {
            if(!m_initialized)
            {
                Startup ();
                m_initialized = true;
            }
        }

        private static void Startup() 
        {
			Debug.Log ("UniLuax.LuaStartup");
            // The hook is attached before LuaTasker.Initialize. LuaInitHook.DoInitialize runs it
            // once and then clears it, so each Startup call attaches it again.
            LuaInitHook.onLuaInit += delegate(ILuaState L) {
				LuaDatabase.Open();

				TypeHelper.CatchType(typeof(Transform));
				TypeHelper.CatchType(typeof(GameObject));
				TypeHelper.CatchType(typeof(UnityEngine.Object));
				TypeHelper.CatchType(typeof(Component));
				TypeHelper.CatchType(typeof(Behaviour));
				TypeHelper.CatchType(typeof(MonoBehaviour));
				TypeHelper.CatchType(typeof(Vector2));
				TypeHelper.CatchType(typeof(Vector3));
				TypeHelper.CatchType(typeof(Vector4));
				TypeHelper.CatchType(typeof(Quaternion));
				TypeHelper.CatchType(typeof(UnityEngine.Object));
				TypeHelper.CatchType(typeof(Camera));
			};

			LuaTasker.Initialize (null);
			ILuaState _L = LuaTasker.GetLuaMainThread ();

			var db = LuaDatabase.sharedInstance;
			try
            {
                bool build;
                // Existence is checked against the full path under the Lua root, while L_DoFile
                // receives the fixed relative name. Any exception from the script is swallowed, so
                // startup continues without it.
                string file = LuaTinker.FixSourceFileName(StartupFile, out build);
                var path = Path.Combine(FileUtils.LUAFILE_LUA_ROOT, file);
                if (File.Exists(path))
                {
                    _L.L_DoFile(file);
                }
            }
            catch (Exception)
            {
            }

            LuaTinker.DumpStack(_L);
			// Emptying the stack ensures no values left by the startup script stay on the main
			// thread.
			_L.SetTop (0);
        }

        public static void Uninitialize ()
        {
            if(m_initialized)
            {
                m_initialized = false;
                LuaBehaviour.CloseAll();
                SourceCache.Close();
                LuaDatabase.Close();
                LuaTasker.Uninitialize(null);
            }
        }

        public static void ReInitialize()
        {
            // The flag is set whatever its prior value, so a later Uninitialize tears this rebuilt
            // runtime down.
            m_initialized = true;
            LuaBehaviour.CloseAll();
            SourceCache.Close();
            LuaDatabase.Close();
            LuaTasker.Uninitialize(null);

            Startup();
            LuaBehaviour.ReloadAll();
        }
    }
}
