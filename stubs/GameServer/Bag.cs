// Stand-in for the game server's bag: the player's containers, sent at world entry, and the items the other areas take and give; and the player's money.
using System;
using System.Collections.Generic;
using System.IO;
using Network;
using Network.Messages;

public partial class GameServer
{
    private const byte BagContainer = (byte)Goods.ContainerType.Item_Location_Bag;

    private class ItemCount
    {
        public uint id;
        public ushort count;
    }

    // What a new player's containers hold (bag.json): the slot counts from the bag (1) on, and the bag's items.
    private class BagStart
    {
        public List<byte> slots;
        public List<ItemCount> items;
    }

    private BagStart m_bagStart;
    private readonly Dictionary<ulong, List<NormalItemInfo>> m_bags = new Dictionary<ulong, List<NormalItemInfo>>();
    private readonly Dictionary<ulong, Dictionary<byte, uint>> m_moneys = new Dictionary<ulong, Dictionary<byte, uint>>();
    private ulong m_nextItemUid = 1;

    // The player's bag, one stack per item.
    private List<NormalItemInfo> Bag(UserPlayerData player)
    {
        List<NormalItemInfo> bag;
        if (!m_bags.TryGetValue(player.m_roleID, out bag))
        {
            if (m_bagStart == null)
            {
                m_bagStart = LoadData<BagStart>("bag.json");
            }
            bag = new List<NormalItemInfo>();
            foreach (ItemCount item in m_bagStart.items)
            {
                bag.Add(new NormalItemInfo { m_itemID = item.id, m_itemUID = m_nextItemUid++, m_itemSum = item.count });
            }
            m_bags[player.m_roleID] = bag;
        }
        return bag;
    }

    private void SendBag(Stream stream, UserPlayerData player)
    {
        List<NormalItemInfo> bag = Bag(player);
        List<BagSlot> slots = m_bagStart.slots.ConvertAll(max => new BagSlot { m_max = max });
        Send(stream, GS2U_InitSlot.ID, w => MessageSerializer.WriteList_BagSlot(w, slots));
        Send(stream, GS2U_InitItem.ID, w =>
        {
            MessageSerializer.Write_Byte(w, BagContainer);
            MessageSerializer.WriteList_NormalItemInfo(w, bag);
        });
    }

    private int ItemCountInBag(UserPlayerData player, uint itemId)
    {
        NormalItemInfo stack = Bag(player).Find(i => i.m_itemID == itemId);
        return stack != null ? stack.m_itemSum : 0;
    }

    // The caller has checked the bag holds them.
    private void TakeItem(Stream stream, UserPlayerData player, uint itemId, ushort count)
    {
        List<NormalItemInfo> bag = Bag(player);
        NormalItemInfo stack = bag.Find(i => i.m_itemID == itemId);
        stack.m_itemSum -= count;
        if (stack.m_itemSum > 0)
        {
            SendItemStack(stream, GS2U_UpdateNormalItem.ID, stack);
            return;
        }
        bag.Remove(stack);
        Send(stream, GS2U_DeleteGoods.ID, w =>
        {
            MessageSerializer.Write_Byte(w, BagContainer);
            MessageSerializer.WriteList_UInt64(w, new List<ulong> { stack.m_itemUID });
        });
    }

    // Takes count of an item, or of a currency by its item id (the coin type), with the bag or
    // money update to the client; false, taking nothing, when the player is short.
    private bool TakeItems(Stream stream, UserPlayerData player, uint itemId, int count)
    {
        if (Enum.IsDefined(typeof(WealthType), (int)itemId))
        {
            return TakeMoney(stream, player, (WealthType)itemId, (uint)count);
        }
        if (ItemCountInBag(player, itemId) < count)
        {
            return false;
        }
        if (count > 0)
        {
            TakeItem(stream, player, itemId, (ushort)count);
        }
        return true;
    }

    // The player's money by coin type; a new player has StartGold gold.
    private Dictionary<byte, uint> Moneys(UserPlayerData player)
    {
        Dictionary<byte, uint> moneys;
        if (!m_moneys.TryGetValue(player.m_roleID, out moneys))
        {
            moneys = new Dictionary<byte, uint> { { (byte)WealthType.Gold, StartGold } };
            m_moneys[player.m_roleID] = moneys;
        }
        return moneys;
    }

    private List<MoneyInit> MoneyList(UserPlayerData player)
    {
        List<MoneyInit> list = new List<MoneyInit>();
        foreach (KeyValuePair<byte, uint> money in Moneys(player))
        {
            list.Add(new MoneyInit { m_moneyType = money.Key, m_value = money.Value });
        }
        return list;
    }

    // A gold cost is paid from bound gold first, then gold, as the client's gold checks count
    // both; the new totals go to the client. False, taking nothing, when the player is short.
    private bool TakeMoney(Stream stream, UserPlayerData player, WealthType type, uint amount)
    {
        Dictionary<byte, uint> moneys = Moneys(player);
        byte[] purses = type == WealthType.Gold || type == WealthType.BindGold
            ? new[] { (byte)WealthType.BindGold, (byte)WealthType.Gold } : new[] { (byte)type };
        uint held;
        uint have = 0;
        foreach (byte purse in purses)
        {
            moneys.TryGetValue(purse, out held);
            have += held;
        }
        if (have < amount)
        {
            return false;
        }
        List<MoneyInit> changed = new List<MoneyInit>();
        foreach (byte purse in purses)
        {
            moneys.TryGetValue(purse, out held);
            uint paid = Math.Min(held, amount);
            if (paid > 0)
            {
                moneys[purse] = held - paid;
                amount -= paid;
                changed.Add(new MoneyInit { m_moneyType = purse, m_value = held - paid });
            }
        }
        if (changed.Count > 0)
        {
            List<MoneyChanges> changes = new List<MoneyChanges> { new MoneyChanges { m_code = (uint)player.m_roleID, m_moneys = changed } };
            Send(stream, GS2U_MoneyChanges.ID, w => MessageSerializer.WriteList_MoneyChanges(w, changes));
        }
        return true;
    }

    private void GiveItem(Stream stream, UserPlayerData player, uint itemId, ushort count)
    {
        List<NormalItemInfo> bag = Bag(player);
        NormalItemInfo stack = bag.Find(i => i.m_itemID == itemId);
        if (stack != null)
        {
            stack.m_itemSum += count;
            SendItemStack(stream, GS2U_UpdateNormalItem.ID, stack);
            return;
        }
        stack = new NormalItemInfo { m_itemID = itemId, m_itemUID = m_nextItemUid++, m_itemSum = count };
        bag.Add(stack);
        Send(stream, GS2U_AddNormalItemToBag.ID, w =>
        {
            MessageSerializer.Write_Byte(w, BagContainer);
            MessageSerializer.Write_UInt32(w, (uint)player.m_roleID);
            MessageSerializer.Write_UInt32(w, count);
            MessageSerializer.WriteList_NormalItemInfo(w, new List<NormalItemInfo> { stack });
        });
    }

    private static void SendItemStack(Stream stream, MessageType id, NormalItemInfo stack)
    {
        Send(stream, id, w =>
        {
            MessageSerializer.Write_Byte(w, BagContainer);
            MessageSerializer.WriteList_NormalItemInfo(w, new List<NormalItemInfo> { stack });
        });
    }
}
