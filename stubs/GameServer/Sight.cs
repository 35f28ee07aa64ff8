// Stand-in for the game server's sight of the world: the maps a player can start on with their monsters and NPCs (world.json), the players standing on each map, who see each other come and go, and each player's skills (the general skills of the shipped combo table).
using System;
using System.Collections.Generic;
using System.IO;
using KeraLua;
using Network;
using Network.Messages;

public partial class GameServer
{
    private class SightMonster
    {
        public uint code;
        public uint id;
        public float x;
        public float y;
        public ushort level;
    }

    private class SightNpc
    {
        public uint code;
        public uint id;
        public float x;
        public float y;
    }

    // A map; a dark-land map (darkLandCamp above 0) puts the players starting there in that camp.
    private class SightMap
    {
        public uint id;
        public byte darkLandCamp;
        public List<SightMonster> monsters;
        public List<SightNpc> npcs;
    }

    private class SightSetup
    {
        public List<SightMap> maps;
    }

    // A player selected on a connection: what others see of it, and whether it stands on its map.
    private class Seer
    {
        public Stream stream;
        public RoleBaseInfo info;
        public uint map;
        public bool inSight;
    }

    // The map players start on, one of world.json's.
    public uint startMapId = MainCityMapId;

    private SightSetup m_sightSetup;
    private readonly Dictionary<ulong, Seer> m_seers = new Dictionary<ulong, Seer>();
    private static List<SkillInfo> ms_generalSkills;

    private SightMap Map(uint id)
    {
        if (m_sightSetup == null)
        {
            m_sightSetup = LoadData<SightSetup>("world.json");
        }
        return m_sightSetup.maps.Find(m => m.id == id);
    }

    // The map the selected player starts on (the main city when the start map is not one of the
    // data's); on a dark-land map its camp there goes first.
    private uint StartMap(Stream stream, RoleBaseInfo info)
    {
        SightMap map = Map(startMapId) ?? Map(MainCityMapId);
        m_seers[info.m_roleID] = new Seer { stream = stream, info = info, map = map.id };
        if (map.darkLandCamp > 0)
        {
            DarknessPlayerRank self = new DarknessPlayerRank { m_camp = map.darkLandCamp, m_roleID = info.m_roleID, m_roleName = info.m_name, m_roleLevel = (uint)info.m_level };
            Send(stream, GS2U_SelfDarkness.ID, w =>
            {
                self.Serialize(w);
                MessageSerializer.Write_Boolean(w, false);
                MessageSerializer.Write_UInt32(w, 0);
                MessageSerializer.Write_UInt32(w, 0);
            });
        }
        return map.id;
    }

    // Once the player stands on its map: it sees the players there, who see it, the map's monsters
    // and NPCs, and its skills.
    private void EnterSight(Stream stream, UserPlayerData player)
    {
        Seer seer;
        if (!m_seers.TryGetValue(player.m_roleID, out seer) || seer.inSight)
        {
            return;
        }
        seer.inSight = true;
        SightMap map = Map(seer.map);
        List<Seer> others = Others(seer);
        Log("GS player {0} sees map {1}: {2} players, {3} monsters, {4} NPCs", player.m_roleID, map.id, others.Count, map.monsters.Count, map.npcs.Count);
        foreach (Seer other in others)
        {
            Send(stream, GS2U_LookInfoPlayer.ID, w => WriteLook(w, other.info));
            SendTo(other, GS2U_LookInfoPlayer.ID, w => WriteLook(w, seer.info));
        }
        Send(stream, GS2U_MonsterList.ID, w => MessageSerializer.WriteList_LookInfoMonster(w, map.monsters.ConvertAll(m => new LookInfoMonster
        {
            m_code = m.code, m_id = m.id, m_x = m.x, m_y = m.y, m_targetX = m.x, m_targetY = m.y, m_hp_per = 100, m_level = m.level,
        })));
        Send(stream, GS2U_NpcList.ID, w => MessageSerializer.WriteList_LookInfoNpc(w, map.npcs.ConvertAll(n => new LookInfoNpc
        {
            m_code = n.code, m_id = n.id, m_x = n.x, m_y = n.y,
        })));
        Send(stream, GS2U_SkillInfoList.ID, w =>
        {
            MessageSerializer.Write_UInt32(w, seer.info.m_code);
            MessageSerializer.WriteList_SkillInfo(w, GeneralSkills());
        });
    }

    // The connection went: the players that saw its player see it go.
    private void LeaveSight(Stream stream)
    {
        foreach (KeyValuePair<ulong, Seer> gone in new List<KeyValuePair<ulong, Seer>>(m_seers))
        {
            if (gone.Value.stream != stream)
            {
                continue;
            }
            m_seers.Remove(gone.Key);
            if (gone.Value.inSight)
            {
                Log("GS player {0} leaves map {1}", gone.Key, gone.Value.map);
                foreach (Seer other in Others(gone.Value))
                {
                    SendTo(other, GS2U_BroadcastDisapear.ID, w => MessageSerializer.WriteList_UInt32(w, new List<uint> { gone.Value.info.m_code }));
                }
            }
        }
    }

    private List<Seer> Others(Seer seer)
    {
        return new List<Seer>(m_seers.Values).FindAll(s => s != seer && s.inSight && s.map == seer.map);
    }

    // A player whose connection is going just misses it.
    private static void SendTo(Seer seer, MessageType id, Action<BinaryWriter> writeBody)
    {
        try
        {
            Send(seer.stream, id, writeBody);
        }
        catch (Exception e) when (e is IOException || e is ObjectDisposedException)
        {
        }
    }

    // GS2U_LookInfoPlayer in the order the client reads it; players stand at full hp.
    private static void WriteLook(BinaryWriter w, RoleBaseInfo info)
    {
        MessageSerializer.Write_UInt32(w, info.m_code);
        MessageSerializer.Write_UInt64(w, info.m_roleID);
        MessageSerializer.Write_String(w, info.m_name);
        MessageSerializer.Write_Single(w, info.m_x);
        MessageSerializer.Write_Single(w, info.m_y);
        MessageSerializer.Write_Byte(w, (byte)info.m_career);
        MessageSerializer.Write_SByte(w, info.m_camp);
        MessageSerializer.Write_Single(w, MoveSpeed);
        MessageSerializer.Write_Int16(w, info.m_level);
        MessageSerializer.Write_Byte(w, info.m_hp_per);
        MessageSerializer.Write_UInt16(w, 0);
        MessageSerializer.Write_String(w, string.Empty);
        MessageSerializer.Write_Byte(w, info.m_pkMode);
        MessageSerializer.WriteList_UInt32(w, null);
        MessageSerializer.WriteList_PosInfo(w, null);
        MessageSerializer.WriteList_BuffBaseInfo(w, null);
        MessageSerializer.WriteList_visibleEquip(w, info.m_visible_equips);
        MessageSerializer.WriteList_refineLevel(w, info.m_refine_levels);
    }

    // Every player has learnt the general skills, at level 1: the first skill of each combo of the
    // client's combo table, in the order of the combos.
    private static List<SkillInfo> GeneralSkills()
    {
        if (ms_generalSkills == null)
        {
            SortedDictionary<long, uint> firsts = new SortedDictionary<long, uint>();
            using (Lua lua = new Lua())
            {
                if (!lua.DoFile(Path.Combine(Common.FileUtils.GetAssetRoot(), "Database", "comboSkill.lua")))
                {
                    lua.PushNil();
                    while (lua.Next(-2))
                    {
                        lua.GetField(-1, "Skill1");
                        firsts[lua.ToInteger(-3)] = (uint)lua.ToInteger(-1);
                        lua.Pop(2);
                    }
                }
            }
            ms_generalSkills = new List<uint>(firsts.Values).ConvertAll(id => new SkillInfo { m_id = id, m_level = 1 });
        }
        return ms_generalSkills;
    }
}
