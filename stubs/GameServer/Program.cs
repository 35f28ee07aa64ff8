// Stand-in for the game's servers: runs GameServer until the process is stopped.
// Arguments: [login server port] [game server port] [monster group of a pet battle started on
// entering the world] [map of world.json players start on] [oldest resource version the login
// server takes]; the host and HTTP port come from the client settings.
using System;
using System.Threading;

public static class Program
{
    public static int Main(string[] args)
    {
        int lsPort = args.Length > 0 ? int.Parse(args[0]) : GameServer.DefaultLoginServerPort;
        int gsPort = args.Length > 1 ? int.Parse(args[1]) : GameServer.DefaultGameServerPort;
        GameServer server = new GameServer(lsPort, gsPort);
        server.battleOnEnterGroup = args.Length > 2 ? int.Parse(args[2]) : 0;
        server.startMapId = args.Length > 3 ? uint.Parse(args[3]) : GameServer.MainCityMapId;
        server.oldestResourceVersion = args.Length > 4 ? int.Parse(args[4]) : GameServer.ResourceVersion;
        server.Start();
        ManualResetEvent stop = new ManualResetEvent(false);
        Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
        AppDomain.CurrentDomain.ProcessExit += (sender, e) => stop.Set();
        stop.WaitOne();
        server.Stop();
        return 0;
    }
}
