using System;
using System.Diagnostics;
using System.Threading;
using Common;
using Network;
using UnityEngine;

namespace ClientTests
{
    // Tests of the program booted against the GameServer stand-in, with the saved settings of a
    // player who logged in to the listed login server before. The boot starts the one Lua VM, so
    // the deriving classes join the Lua collection.
    public abstract class GameServerTests : IDisposable
    {
        protected readonly GameServer m_server;

        protected GameServerTests()
        {
            EngineLoop.Reset();
            // The state of an earlier test's run is not taken for this boot's.
            GameSceneManager.sharedInstance.SetCurrentTickScene(null);
            m_server = new GameServer(GameServer.DefaultLoginServerPort, GameServer.DefaultGameServerPort);
            m_server.Start();
        }

        public void Dispose()
        {
            Networker.Instance.Close();
            // The world's managers outlive the frame loop's objects; the next test starts without them.
            Singleton<PanelLogicManager>.Instance.Uninitialize();
            EngineLoop.Reset();
            m_server.Stop();
        }

        protected static void Boot(string account)
        {
            PlayerSetting.SavePlayerSettings(GamePlayerSettings.Player_string_Account, account);
            PlayerSetting.SavePlayerSettings(GamePlayerSettings.Player_string_LastLoginLSIP, new Uri(ClientSettings.Get("serverListURL")).Host);
            PlayerSetting.SavePlayerSettings(GamePlayerSettings.Player_string_LastLoginLSID, "1");
            Singleton<LoginLogic>.Instance.loginInfo = new LoginInfo();
            new GameObject("Start").AddComponent<Start>();
        }

        // Frames run, a few milliseconds apart for the HTTP and socket threads (or pauseMs, such as
        // the Player's frame time), until done says so.
        protected static bool RunUntil(Func<bool> done, int pauseMs = 2)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (!done())
            {
                if (clock.ElapsedMilliseconds > 20000)
                {
                    return false;
                }
                EngineLoop.RunFrame();
                Thread.Sleep(pauseMs);
            }
            return true;
        }
    }
}
