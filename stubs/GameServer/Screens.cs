// Stand-in for the game server's side of the world's screens: hands each request to its area and sends each area's data at world entry.
using System;
using System.IO;
using System.Text.Json;
using Network;
using Network.Messages;

public partial class GameServer
{
    // A request of a player in the world; false when no area takes it.
    private bool OnScreenRequest(Stream stream, MessageType id, BinaryReader r, UserPlayerData player)
    {
        return OnRechargeRequest(stream, id, r, player)
            || OnRefiningRequest(stream, id, r, player)
            || OnPetRequest(stream, id, r, player)
            || OnBattleRequest(stream, id, r, player);
    }

    // Once the player stands on the map (the client's managers listen by then).
    private void SendWorldData(Stream stream, UserPlayerData player)
    {
        SendPets(stream, player);
        SendBag(stream, player);
        SendRefiningData(stream, player);
        SendRechargeData(stream, player);
        if (battleOnEnterGroup > 0)
        {
            StartBattle(stream, battleOnEnterGroup, player);
        }
    }

    // A refusal the client shows as its error text.
    private static void SendTips(Stream stream, pbc.ErrorCode code)
    {
        Send(stream, GS2U_TipsError.ID, w => MessageSerializer.Write_UInt32(w, (uint)code));
    }

    // A data file of the stand-in, shipped next to the program.
    private static T LoadData<T>(string file)
    {
        string json = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, file));
        return JsonSerializer.Deserialize<T>(json, new JsonSerializerOptions { IncludeFields = true });
    }

    // The game day turns at 04:00, as the client's daily resets do.
    private static DateTime GameDay()
    {
        return DateTime.Now.AddHours(-4).Date;
    }
}
