// Stand-in for the game's servers on this machine: the patch version, server list and notice over
// HTTP, the login server (LS) and the game server (GS). The host and HTTP port are those of the
// client settings; every answer is computed from the request.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading;
using Network;
using Network.Messages;

public partial class GameServer
{
    public const int DefaultLoginServerPort = 17001;
    public const int DefaultGameServerPort = 17002;

    // The resource version the patch server holds, and the protocol the servers speak.
    public const int ResourceVersion = 1;
    public const int ProtocolVersion = 308;

    // The platform name of a login with a plain account (no platform SDK).
    public const string LocalPlatform = "100";

    public const int MaxNameLength = 16;

    // The oldest client resource version the login server takes; set above ResourceVersion, it
    // refuses the version of clients the patch server finds current.
    public int oldestResourceVersion = ResourceVersion;

    // Where a player enters the game (a map of the shipped map table), and how fast players walk.
    public const uint MainCityMapId = 1001;
    public const float MoveSpeed = 6f;

    // What a new player starts with (player.json): its level, and its gold (money type 1).
    private class PlayerStart
    {
        public short level;
        public uint gold;
    }

    private static readonly PlayerStart ms_playerStart = LoadData<PlayerStart>("player.json");

    public static uint StartGold
    {
        get { return ms_playerStart.gold; }
    }

    private class Account
    {
        public ulong id;
        public string name;
        public string identity = string.Empty;
        public string sessionKey = string.Empty;
        public List<UserPlayerData> players = new List<UserPlayerData>();
        // the player in the game, once selected
        public UserPlayerData playing;
    }

    private readonly string m_host;
    private readonly int m_httpPort;
    // The line list carries the GS port as an Int16, so ports stay at most 32767.
    private readonly int m_lsPort;
    private readonly int m_gsPort;

    private HttpListener m_http;
    private TcpListener m_ls;
    private TcpListener m_gs;
    private readonly List<TcpClient> m_clients = new List<TcpClient>();
    private volatile bool m_running;

    private readonly object m_lock = new object();
    private readonly Dictionary<string, Account> m_accounts = new Dictionary<string, Account>();
    private ulong m_nextAccountId = 10001;
    private ulong m_nextRoleId = 1000001;

    public GameServer(int lsPort, int gsPort)
    {
        Uri url = new Uri(ClientSettings.Get("serverListURL"));
        m_host = url.Host;
        m_httpPort = url.Port;
        m_lsPort = lsPort;
        m_gsPort = gsPort;
    }

    public void Start()
    {
        m_running = true;
        m_ls = Listen(m_lsPort);
        m_gs = Listen(m_gsPort);
        m_http = new HttpListener();
        m_http.Prefixes.Add("http://" + m_host + ":" + m_httpPort + "/");
        m_http.Start();
        StartThread(() => AcceptLoop(m_ls, true));
        StartThread(() => AcceptLoop(m_gs, false));
        StartThread(HttpLoop);
        Log("HTTP on {0}:{1}, login server on port {2}, game server on port {3}", m_host, m_httpPort, m_lsPort, m_gsPort);
    }

    public void Stop()
    {
        m_running = false;
        m_http.Close();
        m_ls.Stop();
        m_gs.Stop();
        lock (m_clients)
        {
            foreach (TcpClient client in m_clients)
            {
                client.Close();
            }
            m_clients.Clear();
        }
        Log("stopped");
    }

    private TcpListener Listen(int port)
    {
        TcpListener listener = new TcpListener(IPAddress.Parse(m_host), port);
        listener.Start();
        return listener;
    }

    private static void StartThread(ThreadStart run)
    {
        Thread thread = new Thread(run);
        thread.IsBackground = true;
        thread.Start();
    }

    private static void Log(string format, params object[] args)
    {
        Console.WriteLine("[GameServer] " + string.Format(format, args));
    }

    #region HTTP

    private void HttpLoop()
    {
        while (m_running)
        {
            HttpListenerContext context;
            try
            {
                context = m_http.GetContext();
            }
            catch (Exception) when (!m_running)
            {
                return;
            }
            catch (HttpListenerException)
            {
                return;
            }
            try
            {
                ServeHttp(context);
            }
            catch (Exception e)
            {
                Log("HTTP {0} failed: {1}", context.Request.Url, e.Message);
                context.Response.Abort();
            }
        }
    }

    // The paths are those of the client settings' URLs.
    private void ServeHttp(HttpListenerContext context)
    {
        HttpListenerRequest request = context.Request;
        string path = request.Url.AbsolutePath;
        string body = null;
        if (path == PathOf("patchVersionURL"))
        {
            body = ResourceVersion.ToString();
        }
        else if (path == PathOf("serverListURL"))
        {
            body = ServerList(request.QueryString["client_id"], false);
        }
        else if (path == PathOf("serverListURL_Test"))
        {
            body = ServerList(request.QueryString["client_id"], true);
        }
        else if (path == PathOf("noticeURL"))
        {
            string form;
            using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                form = reader.ReadToEnd();
            }
            body = Notice(System.Web.HttpUtility.ParseQueryString(form));
        }

        HttpListenerResponse response = context.Response;
        if (body == null)
        {
            response.StatusCode = 404;
            body = string.Empty;
        }
        Log("HTTP {0} {1} -> {2}", request.HttpMethod, request.Url.PathAndQuery, response.StatusCode);
        byte[] data = Encoding.UTF8.GetBytes(body);
        response.ContentType = "text/plain; charset=utf-8";
        response.ContentLength64 = data.Length;
        response.OutputStream.Write(data, 0, data.Length);
        response.Close();
    }

    private static string PathOf(string settingKey)
    {
        return new Uri(ClientSettings.Get(settingKey)).AbsolutePath;
    }

    // One login server a line: serverid, name, ip, port. The test list names the same server
    // under a test id.
    private string ServerList(string clientId, bool test)
    {
        string id = test ? "101" : "1";
        string name = test ? "Local test server" : "Local server";
        return id + "\t" + name + "\t" + m_host + "\t" + m_lsPort + "\n";
    }

    // The login notice names the client that asked; other notice types have none.
    private static string Notice(System.Collections.Specialized.NameValueCollection form)
    {
        Dictionary<string, string> notice = new Dictionary<string, string>();
        if (form["type"] == "login")
        {
            notice["startGameNotice"] = string.Format("Welcome, client {0}. The local server is open.", form["client_id"]);
        }
        return JsonSerializer.Serialize(notice);
    }

    #endregion HTTP

    #region Connections

    private void AcceptLoop(TcpListener listener, bool loginServer)
    {
        while (m_running)
        {
            TcpClient client;
            try
            {
                client = listener.AcceptTcpClient();
            }
            catch (SocketException)
            {
                return;
            }
            catch (ObjectDisposedException)
            {
                return;
            }
            lock (m_clients)
            {
                m_clients.Add(client);
            }
            StartThread(() => Serve(client, loginServer));
        }
    }

    // Reads the client's frames until it goes; the account is the one the connection logged in as.
    private void Serve(TcpClient client, bool loginServer)
    {
        NetworkStream stream = client.GetStream();
        Account account = null;
        try
        {
            byte[] frame;
            while ((frame = SocketClient.ReadFrame(stream)) != null)
            {
                BinaryReader reader = new BinaryReader(new MemoryStream(frame));
                MessageType id = (MessageType)reader.ReadUInt16();
                lock (m_lock)
                {
                    account = loginServer ? OnLoginServer(stream, id, reader, account) : OnGameServer(stream, id, reader, account);
                }
            }
        }
        catch (Exception e) when (e is IOException || e is ObjectDisposedException)
        {
        }
        lock (m_lock)
        {
            LeaveSight(stream);
        }
        client.Close();
        lock (m_clients)
        {
            m_clients.Remove(client);
        }
    }

    private static void Send(Stream stream, MessageType id, Action<BinaryWriter> writeBody)
    {
        MemoryStream body = new MemoryStream();
        writeBody(new BinaryWriter(body));
        byte[] frame = SocketClient.Pack(id, body.ToArray());
        stream.Write(frame, 0, frame.Length);
    }

    private static void Send(Stream stream, BaseMessage msg)
    {
        byte[] frame = SocketClient.Pack(msg);
        stream.Write(frame, 0, frame.Length);
    }

    #endregion Connections

    #region LS

    private Account OnLoginServer(Stream stream, MessageType id, BinaryReader r, Account account)
    {
        switch (id)
        {
            case U2LS_Login_Normal.ID:
                return OnLogin(stream, r);
            case U2LS_RequestGSLine.ID:
                if (account != null)
                {
                    GameServerInfo line = new GameServerInfo();
                    line.m_lineid = 1;
                    line.m_name = "Line 1";
                    line.m_ip = m_host;
                    line.m_port = (short)m_gsPort;
                    line.m_state = 0;
                    Log("LS line list for account {0}: line 1 at {1}:{2}", account.id, m_host, m_gsPort);
                    Send(stream, LS2U_GameLineServerList.ID, w => MessageSerializer.WriteList_GameServerInfo(w, new List<GameServerInfo> { line }));
                }
                return account;
            default:
                Log("LS ignores message {0}", id);
                return account;
        }
    }

    // Fields in the order U2LS_Login_Normal writes them.
    private Account OnLogin(Stream stream, BinaryReader r)
    {
        string platformAccount = MessageSerializer.Read_String(r);
        string platformName = MessageSerializer.Read_String(r);
        MessageSerializer.Read_String(r);
        long time = MessageSerializer.Read_Int64(r);
        string sign = MessageSerializer.Read_String(r);
        string deviceId = MessageSerializer.Read_String(r);
        MessageSerializer.Read_String(r);
        MessageSerializer.Read_String(r);
        MessageSerializer.Read_String(r);
        string extParam = MessageSerializer.Read_String(r);
        int versionRes = MessageSerializer.Read_Int32(r);
        MessageSerializer.Read_Int32(r);
        MessageSerializer.Read_Int32(r);
        int versionPro = MessageSerializer.Read_Int32(r);

        sbyte result = 0;
        string msg = string.Empty;
        if (versionPro != ProtocolVersion)
        {
            result = LoginLogic.LSRefusedProtocol;
            msg = string.Format("protocol {0}, the server speaks {1}", versionPro, ProtocolVersion);
        }
        else if (versionRes < oldestResourceVersion)
        {
            result = LoginLogic.LSRefusedResVersion;
            msg = string.Format("resource version {0} is older than {1}", versionRes, oldestResourceVersion);
        }
        else if (!IsAccountName(platformAccount))
        {
            result = LoginLogic.LSRefusedAccount;
            msg = string.Format("[{0}] is not an account name", platformAccount);
        }
        else if (platformName != LocalPlatform && sign != PlatformSign(extParam, time, deviceId))
        {
            result = LoginLogic.LSRefusedAccount;
            msg = "the platform sign does not match";
        }

        Account account = null;
        if (result == 0)
        {
            string key = platformName + "/" + platformAccount;
            if (!m_accounts.TryGetValue(key, out account))
            {
                account = new Account();
                account.id = m_nextAccountId++;
                account.name = platformAccount;
                m_accounts[key] = account;
            }
            account.identity = NewKey();
            Log("LS login [{0}] as account {1}", platformAccount, account.id);
        }
        else
        {
            Log("LS login [{0}] refused ({1}): {2}", platformAccount, result, msg);
        }
        ulong accountID = account != null ? account.id : 0;
        string identity = account != null ? account.identity : string.Empty;
        Send(stream, LS2U_LoginResult.ID, w =>
        {
            MessageSerializer.Write_SByte(w, result);
            MessageSerializer.Write_UInt64(w, accountID);
            MessageSerializer.Write_String(w, identity);
            MessageSerializer.Write_String(w, msg);
        });
        return account;
    }

    // An account name is 1 to MaxNameLength letters, digits or underscores.
    private static bool IsAccountName(string name)
    {
        if (name.Length == 0 || name.Length > MaxNameLength)
        {
            return false;
        }
        foreach (char c in name)
        {
            if (!char.IsLetterOrDigit(c) && c != '_')
            {
                return false;
            }
        }
        return true;
    }

    // What a platform login signs: the lowercase hex MD5 of the access token, time and device id.
    private static string PlatformSign(string extParam, long time, string deviceId)
    {
        string token = string.Empty;
        try
        {
            JsonElement accessToken;
            if (JsonDocument.Parse(extParam).RootElement.TryGetProperty("AccessToken", out accessToken))
            {
                token = accessToken.GetString();
            }
        }
        catch (JsonException)
        {
        }
        return Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(token + time + deviceId))).ToLowerInvariant();
    }

    private static string NewKey()
    {
        return Convert.ToHexString(RandomNumberGenerator.GetBytes(16)).ToLowerInvariant();
    }

    #endregion LS

    #region GS

    private Account OnGameServer(Stream stream, MessageType id, BinaryReader r, Account account)
    {
        switch (id)
        {
            case U2GS_RequestLogin.ID:
                return OnGSLogin(stream, r);
            case U2GS_SessionKeyAck.ID:
                MessageSerializer.Read_String(r);
                if (account != null && MessageSerializer.Read_String(r) == account.sessionKey)
                {
                    Log("GS session key taken by account {0}", account.id);
                }
                return account;
            case U2GS_RequestCreatePlayer.ID:
                if (account != null)
                {
                    OnCreatePlayer(stream, r, account);
                }
                return account;
            case U2GS_SelPlayerEnterGame.ID:
                if (account != null)
                {
                    OnSelectPlayer(stream, r, account);
                }
                return account;
            case U2GS_HeartBeat.ID:
                uint time = MessageSerializer.Read_UInt32(r);
                uint version = MessageSerializer.Read_UInt32(r);
                Send(stream, GS2U_HeartBeatAck.ID, w =>
                {
                    MessageSerializer.Write_UInt32(w, time);
                    MessageSerializer.Write_UInt32(w, version);
                });
                return account;
            case U2GS_LoadedMap.ID:
                Log("GS {0} from account {1}", id, account != null ? account.id : 0);
                return account;
            case U2GS_EnteredMap.ID:
                Log("GS {0} from account {1}", id, account != null ? account.id : 0);
                if (account != null && account.playing != null)
                {
                    SendBattleProps(stream, account.playing);
                    SendWorldData(stream, account.playing);
                    EnterSight(stream, account.playing);
                }
                return account;
            default:
                if (account == null || account.playing == null || !OnScreenRequest(stream, id, r, account.playing))
                {
                    Log("GS ignores message {0}", id);
                }
                return account;
        }
    }

    // The account and the identity the LS handed out must match.
    private Account OnGSLogin(Stream stream, BinaryReader r)
    {
        ulong accountID = MessageSerializer.Read_UInt64(r);
        string key = MessageSerializer.Read_String(r);
        int protocolVer = MessageSerializer.Read_Int32(r);
        Account account = null;
        foreach (Account a in m_accounts.Values)
        {
            if (a.id == accountID && a.identity.Length > 0 && a.identity == key && protocolVer == ProtocolVersion)
            {
                account = a;
            }
        }
        int result = account != null ? 0 : 1;
        Log("GS login account {0}: {1}", accountID, result == 0 ? "OK" : "refused");
        Send(stream, GS2U_LoginResult.ID, w => MessageSerializer.Write_Int32(w, result));
        if (account == null)
        {
            return null;
        }
        account.sessionKey = NewKey();
        Send(stream, GS2U_SessionKey.ID, w => MessageSerializer.Write_String(w, account.sessionKey));
        SendPlayerList(stream, account);
        return account;
    }

    private static void SendPlayerList(Stream stream, Account account)
    {
        Log("GS player list of account {0}: {1} players", account.id, account.players.Count);
        Send(stream, GS2U_UserPlayerList.ID, w => MessageSerializer.WriteList_UserPlayerData(w, account.players));
    }

    // Fields in the order U2GS_RequestCreatePlayer writes them.
    private void OnCreatePlayer(Stream stream, BinaryReader r, Account account)
    {
        string name = MessageSerializer.Read_String(r);
        sbyte camp = MessageSerializer.Read_SByte(r);
        sbyte career = MessageSerializer.Read_SByte(r);

        pbc.ErrorCode error = pbc.ErrorCode.OK;
        if (string.IsNullOrWhiteSpace(name) || name.Length > MaxNameLength)
        {
            error = pbc.ErrorCode.RoleInvalidName;
        }
        else if (career <= 0)
        {
            error = pbc.ErrorCode.RoleInvalidCareer;
        }
        else if (camp < 0)
        {
            error = pbc.ErrorCode.RoleInvalidCamp;
        }
        else
        {
            foreach (Account a in m_accounts.Values)
            {
                if (a.players.Exists(p => p.m_name == name))
                {
                    error = pbc.ErrorCode.RoleCreateNameExist;
                }
            }
        }

        ulong roleID = 0;
        if (error == pbc.ErrorCode.OK)
        {
            UserPlayerData player = new UserPlayerData();
            player.m_roleID = roleID = m_nextRoleId++;
            player.m_name = name;
            player.m_level = ms_playerStart.level;
            player.m_camp = camp;
            player.m_career = career;
            account.players.Add(player);
            m_roleCreateTime[roleID] = Now();
            Log("GS created player [{0}] career {1} as {2} for account {3}", name, career, roleID, account.id);
        }
        else
        {
            Log("GS create player [{0}] refused: {1}", name, error);
        }
        Send(stream, GS2U_CreatePlayerResult.ID, w =>
        {
            MessageSerializer.Write_Int32(w, (int)error);
            MessageSerializer.Write_UInt64(w, roleID);
        });
        if (error == pbc.ErrorCode.OK)
        {
            SendPlayerList(stream, account);
        }
    }

    // A player of the account enters the game: its base info, then the map it stands on.
    private void OnSelectPlayer(Stream stream, BinaryReader r, Account account)
    {
        ulong roleID = MessageSerializer.Read_UInt64(r);
        UserPlayerData player = account.players.Find(p => p.m_roleID == roleID);
        int result = player != null ? 0 : 1;
        Log("GS select player {0} of account {1}: {2}", roleID, account.id, result == 0 ? "OK" : "refused");
        Send(stream, GS2U_SelPlayerResult.ID, w => MessageSerializer.Write_Int32(w, result));
        if (player == null)
        {
            return;
        }

        account.playing = player;
        RoleBaseInfo info = new RoleBaseInfo();
        info.m_code = (uint)player.m_roleID;
        info.m_roleID = player.m_roleID;
        info.m_name = player.m_name;
        info.m_x = 10f;
        info.m_y = 10f;
        info.m_level = player.m_level;
        info.m_camp = player.m_camp;
        info.m_career = player.m_career;
        info.m_hp_per = 100;
        info.m_maxExp = 100u * (uint)player.m_level;
        info.m_max_hp = 100u * (uint)player.m_level;
        info.m_cur_hp = info.m_max_hp;
        info.m_mp = 50;
        info.m_moneys = MoneyList(player);
        Send(stream, GS2U_PlayerBaseInfo.ID, w => MessageSerializer.Write_RoleBaseInfo(w, info));

        Any_ChangeMap map = new Any_ChangeMap();
        map.m_mapId = StartMap(stream, info);
        map.m_x = info.m_x;
        map.m_y = info.m_y;
        Send(stream, map);
    }

    // The player's battle properties once it stands on the map, every one in order from Maxhp
    // (the hp the base info gives) to Movespeed (the same for everyone).
    private static void SendBattleProps(Stream stream, UserPlayerData player)
    {
        List<float> props = new List<float>();
        for (AllBattleProp prop = AllBattleProp.Maxhp; prop <= AllBattleProp.Movespeed; ++prop)
        {
            props.Add(0f);
        }
        props[0] = 100f * player.m_level;
        props[AllBattleProp.Movespeed - AllBattleProp.Maxhp] = MoveSpeed;
        Send(stream, GS2U_AllBattleProp.ID, w =>
        {
            MessageSerializer.Write_UInt32(w, (uint)player.m_roleID);
            MessageSerializer.WriteList_Single(w, props);
        });
    }

    #endregion GS
}
