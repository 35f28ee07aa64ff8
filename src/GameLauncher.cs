using System;
using System.Collections.Generic;
using Common;
using UnityEngine;

// What the launch keeps between the update and login modules: the login server list and its
// download, and the client id the services are asked with.
public class GameLauncher : Singleton<GameLauncher>
{
    // The client id a desktop build sends (no platform SDK gives one).
    public const string getClientId_PC = "pc";

    public ServerListLauncher serverListLauncher = new ServerListLauncher();

    public static string getClientId()
    {
        return LoginLogic.IsMobilePlatform() ? PlatformInterface.GetClientId() : getClientId_PC;
    }

    // Called when the update module leaves; the server list launcher stays, since the login module
    // uses it right after.
    public override void Uninitialize()
    {
        ULogFile.sharedInstance.LogEx("RunningLog", "GameLauncher. Uninitialize, server list kept");
    }

    // The login server list: downloaded as text on a worker thread, then read into LSInfos, one
    // server a line: serverid, name, ip, port separated by tabs.
    public class ServerListLauncher
    {
        public class LSInfo
        {
            public string ip;
            public string port;
            public string serverid;
            public string name;
        }

        public const string serverListPostKey = "client_id";

        public static string gameServerListURL { get { return ClientSettings.Get("serverListURL"); } }
        public static string gameServerListURL_Test { get { return ClientSettings.Get("serverListURL_Test"); } }
        public static string gameServerListGETURL { get { return gameServerListURL + "?" + serverListPostKey + "=" + GameLauncher.getClientId(); } }
        public static string gameServerListGETURL_Test { get { return gameServerListURL_Test + "?" + serverListPostKey + "=" + GameLauncher.getClientId(); } }

        public string serverListText = string.Empty;
        public string serverListText_Test = string.Empty;
        public volatile bool downloadServerListTextSuccessed;
        public bool serverListReaded;

        private List<LSInfo> m_lsInfos = new List<LSInfo>();
        private List<LSInfo> m_lsInfos_Test = new List<LSInfo>();

        // Download callbacks, run on the download thread.
        public static void SetserverListText(string text)
        {
            ServerListLauncher launcher = Singleton<GameLauncher>.Instance.serverListLauncher;
            launcher.serverListText = text ?? string.Empty;
            launcher.downloadServerListTextSuccessed = !string.IsNullOrEmpty(text);
        }

        public static void SetserverListText_Test(string text)
        {
            Singleton<GameLauncher>.Instance.serverListLauncher.serverListText_Test = text ?? string.Empty;
        }

        // A platform SDK may name its own list; the desktop build uses the one in the client settings.
        public void GetServerListURLFromSDK()
        {
        }

        public void UnLoadServerList()
        {
            serverListText = string.Empty;
            serverListText_Test = string.Empty;
            downloadServerListTextSuccessed = false;
            serverListReaded = false;
            m_lsInfos.Clear();
            m_lsInfos_Test.Clear();
        }

        public void ReadDownLoadedServerListText(string text)
        {
            m_lsInfos = Parse(text);
            serverListReaded = true;
            ULogFile.sharedInstance.LogEx("RunningLog", "GameLauncher. Server list fetched: {0} login servers", m_lsInfos.Count);
        }

        public void ReadDownLoadedServerListText_Test(string text)
        {
            m_lsInfos_Test = Parse(text);
        }

        // The servers of the list, then those of the test list.
        public List<LSInfo> GetLSInfos()
        {
            List<LSInfo> infos = new List<LSInfo>(m_lsInfos);
            infos.AddRange(m_lsInfos_Test);
            return infos;
        }

        private static List<LSInfo> Parse(string text)
        {
            List<LSInfo> infos = new List<LSInfo>();
            foreach (string line in text.Split('\n'))
            {
                if (line.Trim().Length == 0)
                {
                    continue;
                }
                string[] parts = line.Trim().Split('\t');
                if (parts.Length < 4)
                {
                    throw new FormatException("Server list line [" + line.Trim() + "] has " + parts.Length + " fields, 4 wanted");
                }
                LSInfo info = new LSInfo();
                info.serverid = parts[0];
                info.name = parts[1];
                info.ip = parts[2];
                info.port = parts[3];
                infos.Add(info);
            }
            return infos;
        }
    }
}
