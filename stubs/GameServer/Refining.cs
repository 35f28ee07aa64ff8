// Stand-in for the game server's equipment refining, dungeon sweep and player profile answers
// (the profile's praises and impressions counted per role).
using System.Collections.Generic;
using System.IO;
using Common;
using Network;
using Network.Messages;

public partial class GameServer
{
    // Gear slots 0..7 are refined; the daily type under which copy map entries are counted.
    private const int GearSlots = 8;
    private const uint MapEnterDaily = Daily.DailyManager.MapEnterType;

    private class SweepMap
    {
        public ushort map;
        public uint entries;
        public uint gold;
        public ulong exp;
        public List<ItemCount> drops;
    }

    // What each copy map gives a sweep and how often a day it may be entered (sweep.json).
    private class SweepSetup
    {
        public List<SweepMap> maps;
    }

    private class MapEntries
    {
        public System.DateTime day;
        public Dictionary<ushort, uint> counts = new Dictionary<ushort, uint>();
    }

    private SweepSetup m_sweep;
    private readonly Dictionary<ulong, byte[]> m_refineLevels = new Dictionary<ulong, byte[]>();
    private readonly Dictionary<ulong, MapEntries> m_mapEntries = new Dictionary<ulong, MapEntries>();
    private readonly Dictionary<ulong, PlayerPersonalityInfo> m_personalities = new Dictionary<ulong, PlayerPersonalityInfo>();

    private byte[] RefineLevels(ulong roleID)
    {
        byte[] levels;
        if (!m_refineLevels.TryGetValue(roleID, out levels))
        {
            levels = new byte[GearSlots];
            m_refineLevels[roleID] = levels;
        }
        return levels;
    }

    private static List<EquipRefineLevel> RefineLevelList(byte[] levels)
    {
        List<EquipRefineLevel> list = new List<EquipRefineLevel>();
        for (int slot = 0; slot < levels.Length; ++slot)
        {
            list.Add(new EquipRefineLevel { m_type = (byte)slot, m_level = levels[slot] });
        }
        return list;
    }

    // Today's entries; a new game day starts them again.
    private MapEntries TodaysEntries(UserPlayerData player)
    {
        MapEntries entries;
        if (!m_mapEntries.TryGetValue(player.m_roleID, out entries) || entries.day != GameDay())
        {
            entries = new MapEntries { day = GameDay() };
            m_mapEntries[player.m_roleID] = entries;
        }
        return entries;
    }

    private void SendRefiningData(Stream stream, UserPlayerData player)
    {
        List<EquipRefineLevel> levels = RefineLevelList(RefineLevels(player.m_roleID));
        Send(stream, GS2U_EquipRefineLevel.ID, w => MessageSerializer.WriteList_EquipRefineLevel(w, levels));
        List<PlayerDailyCount> counts = new List<PlayerDailyCount>();
        foreach (KeyValuePair<ushort, uint> count in TodaysEntries(player).counts)
        {
            counts.Add(new PlayerDailyCount { m_dailyType = MapEnterDaily, m_dailyID = count.Key, m_dailyValue = count.Value });
        }
        Send(stream, GS2U_SendPlayerDailyCountList.ID, w => MessageSerializer.WriteList_PlayerDailyCount(w, counts));
    }

    private bool OnRefiningRequest(Stream stream, MessageType id, BinaryReader r, UserPlayerData player)
    {
        switch (id)
        {
            case U2GS_EquipRefine.ID:
                OnEquipRefine(stream, MessageSerializer.Read_Byte(r), player);
                return true;
            case U2GS_RequestAutoDeal.ID:
                OnSweep(stream, MessageSerializer.Read_UInt16(r), player);
                return true;
            case U2GS_LookRPInfo_Request.ID:
                OnLookPlayer(stream, MessageSerializer.Read_UInt64(r));
                return true;
            case U2GS_AddPraise.ID:
                OnAddPraise(stream, MessageSerializer.Read_UInt64(r));
                return true;
            case U2GS_AddImpression.ID:
                OnAddImpression(stream, MessageSerializer.Read_UInt64(r), MessageSerializer.Read_String(r), player);
                return true;
            default:
                return false;
        }
    }

    // The slot goes one level up for that level's material, taken from the bag; past the table's
    // last level, or short of the material, it is refused.
    private void OnEquipRefine(Stream stream, byte slot, UserPlayerData player)
    {
        pbc.ErrorCode code = pbc.ErrorCode.BagEquipRefineTypeNotExist;
        byte level = 0;
        if (slot < GearSlots)
        {
            byte[] levels = RefineLevels(player.m_roleID);
            level = levels[slot];
            // The next level's material, from the client's equipintensify table.
            DataTable cost = PetServer.Data("equipintensify", level + 1, "materialcost");
            if (cost == null)
            {
                code = pbc.ErrorCode.BagEquipRefineHasMax;
            }
            else if (!TakeItems(stream, player, (uint)cost.GetTable(0).GetInteger(0), cost.GetTable(0).GetInteger(1)))
            {
                code = pbc.ErrorCode.BagEquipRefineMaterialNotEnougth;
            }
            else
            {
                level = ++levels[slot];
                code = pbc.ErrorCode.OK;
                Log("GS player {0} refined gear slot {1} to +{2}", player.m_roleID, slot, level);
            }
        }
        if (code != pbc.ErrorCode.OK)
        {
            Log("GS refining of gear slot {0} by player {1} refused: {2}", slot, player.m_roleID, code);
        }
        Send(stream, GS2U_EquipRefineResult.ID, w =>
        {
            MessageSerializer.Write_UInt32(w, (uint)code);
            MessageSerializer.Write_Byte(w, slot);
            MessageSerializer.Write_Byte(w, level);
        });
    }

    // A sweep counts as an entry of the day; its drops go into the bag, then the new count and the
    // rewards go to the client.
    private void OnSweep(Stream stream, ushort mapID, UserPlayerData player)
    {
        if (m_sweep == null)
        {
            m_sweep = LoadData<SweepSetup>("sweep.json");
        }
        SweepMap map = m_sweep.maps.Find(m => m.map == mapID);
        MapEntries entries = TodaysEntries(player);
        uint entered;
        entries.counts.TryGetValue(mapID, out entered);
        if (map == null || entered >= map.entries)
        {
            Log("GS sweep of map {0} by player {1} refused: {2}", mapID, player.m_roleID, map == null ? "no such map" : "no entries left");
            Send(stream, GS2U_RequestAutoDealAck.ID, w =>
            {
                MessageSerializer.Write_Boolean(w, false);
                MessageSerializer.Write_UInt16(w, mapID);
                MessageSerializer.WriteList_CoinData(w, null);
                MessageSerializer.Write_UInt64(w, 0);
                MessageSerializer.WriteList_CopyMapDropItem(w, null);
            });
            return;
        }

        entries.counts[mapID] = ++entered;
        List<CopyMapDropItem> drops = new List<CopyMapDropItem>();
        foreach (ItemCount drop in map.drops)
        {
            GiveItem(stream, player, drop.id, drop.count);
            drops.Add(new CopyMapDropItem { m_itemUID = Bag(player).Find(i => i.m_itemID == drop.id).m_itemUID, m_itemID = (ushort)drop.id, m_number = drop.count });
        }
        Log("GS player {0} swept map {1} ({2}/{3})", player.m_roleID, mapID, entered, map.entries);
        List<PlayerDailyCount> counts = new List<PlayerDailyCount> { new PlayerDailyCount { m_dailyType = MapEnterDaily, m_dailyID = mapID, m_dailyValue = entered } };
        Send(stream, GS2U_SendPlayerDailyCountList.ID, w => MessageSerializer.WriteList_PlayerDailyCount(w, counts));
        Send(stream, GS2U_RequestAutoDealAck.ID, w =>
        {
            MessageSerializer.Write_Boolean(w, true);
            MessageSerializer.Write_UInt16(w, mapID);
            MessageSerializer.WriteList_CoinData(w, new List<CoinData> { new CoinData { m_coinType = (byte)WealthType.Gold, m_value = map.gold } });
            MessageSerializer.Write_UInt64(w, map.exp);
            MessageSerializer.WriteList_CopyMapDropItem(w, drops);
        });
    }

    // Any player the server knows; null for a role no account has.
    private UserPlayerData FindPlayer(ulong roleID)
    {
        UserPlayerData found = null;
        foreach (Account a in m_accounts.Values)
        {
            found = found ?? a.players.Find(p => p.m_roleID == roleID);
        }
        if (found == null)
        {
            Log("GS role {0}: no such player", roleID);
        }
        return found;
    }

    // The praises and impressions a player has been given.
    private PlayerPersonalityInfo Personality(ulong roleID)
    {
        PlayerPersonalityInfo personality;
        if (!m_personalities.TryGetValue(roleID, out personality))
        {
            personality = new PlayerPersonalityInfo { m_impressions = new List<ImpressionInfo>() };
            m_personalities[roleID] = personality;
        }
        return personality;
    }

    private void OnAddPraise(Stream stream, ulong roleID)
    {
        if (FindPlayer(roleID) != null)
        {
            PlayerPersonalityInfo personality = Personality(roleID);
            personality.m_praiseNum++;
            Log("GS role {0} praised: {1} praises", roleID, personality.m_praiseNum);
            Send(stream, GS2U_AddPraise.ID, w => { });
        }
    }

    // An impression needs its text.
    private void OnAddImpression(Stream stream, ulong roleID, string text, UserPlayerData player)
    {
        if (FindPlayer(roleID) == null)
        {
            return;
        }
        if (string.IsNullOrWhiteSpace(text))
        {
            SendTips(stream, pbc.ErrorCode.Personality_Impression_Empty);
            return;
        }
        List<ImpressionInfo> impressions = Personality(roleID).m_impressions;
        impressions.Add(new ImpressionInfo
        {
            m_uid = (ushort)(impressions.Count + 1),
            m_friendID = player.m_roleID,
            m_time = (uint)System.DateTimeOffset.UtcNow.ToUnixTimeSeconds(),
            m_impression = text,
        });
        Log("GS role {0} given impression [{1}] by {2}", roleID, text, player.m_roleID);
        Send(stream, GS2U_AddImpressionResult.ID, w => MessageSerializer.Write_Boolean(w, true));
    }

    // In the field order GS2U_LookRPInfo_Result reads.
    private void OnLookPlayer(Stream stream, ulong roleID)
    {
        UserPlayerData found = FindPlayer(roleID);
        if (found == null)
        {
            return;
        }
        List<EquipRefineLevel> levels = RefineLevelList(RefineLevels(roleID));
        PlayerPersonalityInfo personality = Personality(roleID);
        Send(stream, GS2U_LookRPInfo_Result.ID, w =>
        {
            MessageSerializer.Write_UInt64(w, roleID);
            MessageSerializer.Write_Byte(w, (byte)found.m_career);
            MessageSerializer.Write_Byte(w, (byte)found.m_level);
            MessageSerializer.Write_UInt32(w, 0);         // force
            MessageSerializer.Write_Byte(w, 0);           // equipment honour level
            MessageSerializer.Write_Byte(w, 0);           // active part
            MessageSerializer.Write_String(w, string.Empty); // no guild
            MessageSerializer.Write_Byte(w, 0);
            MessageSerializer.Write_Int16(w, 0);          // vip
            MessageSerializer.Write_Int32(w, 0);          // pk value
            MessageSerializer.Write_Int32(w, 0);          // wing level
            MessageSerializer.WriteList_UInt32(w, null);  // titles
            MessageSerializer.WriteList_Single(w, null);  // props
            MessageSerializer.WriteList_EquipItemInfo(w, null);
            MessageSerializer.WriteList_LookGemInfo(w, null);
            MessageSerializer.WriteList_UInt32(w, null);  // fashions
            MessageSerializer.WriteList_LookWakeInfo(w, null);
            MessageSerializer.WriteList_LookGodWeaponInfo(w, null);
            MessageSerializer.Write_LookPetInfo(w, new LookPetInfo());
            MessageSerializer.WriteList_EquipRefineLevel(w, levels);
            MessageSerializer.WriteList_EquipStarLevel(w, null);
            MessageSerializer.Write_PlayerPersonalityInfo(w, personality);
        });
    }
}
