// Stand-in for the game server's pet and fashion side: each player's PetServer, its lists at world entry and its answers to the pet and fashion screens.
using System.Collections.Generic;
using System.IO;
using MountAndPet;
using Network.Messages;

public partial class GameServer
{
    private readonly Dictionary<ulong, PetServer> m_pets = new Dictionary<ulong, PetServer>();

    private PetServer Pets(UserPlayerData player)
    {
        PetServer pets;
        if (!m_pets.TryGetValue(player.m_roleID, out pets))
        {
            pets = new PetServer();
            m_pets[player.m_roleID] = pets;
        }
        return pets;
    }

    // The pet and fashion lists (and PetServer's bag, which the bag area's init then replaces).
    private void SendPets(Stream stream, UserPlayerData player)
    {
        SendFrames(stream, Pets(player).AfterLogin());
    }

    private bool OnPetRequest(Stream stream, MessageType id, BinaryReader r, UserPlayerData player)
    {
        IEnumerable<byte[]> answers = Pets(player).Answer(id, r, (item, count) => TakeItems(stream, player, item, count));
        if (answers == null)
        {
            return false;
        }
        Log("GS {0} from player {1}", id, player.m_roleID);
        SendFrames(stream, answers);
        return true;
    }

    // The pets that fight: the battle pet, then the assist pets.
    private List<PetBaseInfo> BattlePets(UserPlayerData player)
    {
        List<PetBaseInfo> pets = new List<PetBaseInfo>(Pets(player).pets.Values);
        List<PetBaseInfo> fighting = pets.FindAll(p => p.m_status == (byte)TState.Battle);
        fighting.AddRange(pets.FindAll(p => p.m_status == (byte)TState.Assist));
        return fighting;
    }

    private static void SendFrames(Stream stream, IEnumerable<byte[]> frames)
    {
        foreach (byte[] frame in frames)
        {
            stream.Write(frame, 0, frame.Length);
        }
    }
}
