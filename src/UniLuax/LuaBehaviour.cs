using System.Collections.Generic;
using UnityEngine;

namespace UniLuax
{
    /// <summary>
    /// A script component: on Start it runs its script file (its "main" function, as a LuaTasker
    /// coroutine) in its own thread bank, and steps that bank every frame. CloseAll and ReloadAll
    /// stop and restart the scripts of all live behaviours around an engine restart.
    /// </summary>
    public class LuaBehaviour : MonoBehaviour
    {
        private static readonly List<LuaBehaviour> s_behaviours = new List<LuaBehaviour>();

        /// <summary>
        /// Script file under the Lua root, e.g. "ui/main.lua".
        /// </summary>
        public string scriptFile;
        public EnvType envType = EnvType.Default;

        private LuaTasker.LuaThreadBank m_bank;

        private void Awake()
        {
            s_behaviours.Add(this);
        }

        private void Start()
        {
            RunScript();
        }

        private void Update()
        {
            if (m_bank != null)
            {
                m_bank.RunScript((int)(Time.deltaTime * 1000.0f));
            }
        }

        private void OnDestroy()
        {
            CloseScript();
            s_behaviours.Remove(this);
        }

        private void RunScript()
        {
            string source = string.IsNullOrEmpty(scriptFile) ? null : SourceCache.Get(scriptFile);
            if (source == null || !LuaTasker.hasInitialized)
            {
                LuaTinker.LogError("LuaBehaviour: cannot run script \"{0}\"", scriptFile);
                return;
            }

            m_bank = new LuaTasker.LuaThreadBank();
            m_bank.userData = this;
            int threadId = 0;
            LuaTasker.RunString(source, ref threadId, null, null, m_bank, envType);
            LuaTasker.LuaThread thread = m_bank.Find(threadId);
            if (thread != null)
            {
                thread.SetSourceFileName(scriptFile);
            }
        }

        private void CloseScript()
        {
            if (m_bank != null)
            {
                m_bank.Close();
                m_bank = null;
            }
        }

        public static void CloseAll()
        {
            for (int i = 0; i < s_behaviours.Count; ++i)
            {
                s_behaviours[i].CloseScript();
            }
        }

        public static void ReloadAll()
        {
            for (int i = 0; i < s_behaviours.Count; ++i)
            {
                s_behaviours[i].RunScript();
            }
        }
    }
}
