/*
 * Keeps the client's copy of each container's slot count and contents, updated only by the server
 * messages that Initialize binds. Each handler turns the message's container byte into a container
 * through GetBackpack, which creates an empty one on first use. Init messages clear a container
 * and refill it, while add and update messages go through Put, which matches goods by uid. Delete
 * messages remove goods by uid. The getters then read slot-ordered lists, counts and free slots
 * from the same dictionary, and Uninitialize unbinds the messages and drops all data, whereas
 * OnReset drops the data but keeps the bindings.
 */
using System.Collections.Generic;
using Network;
using Network.Messages;

namespace Goods
{
    /// <summary>
    /// The player's containers (bag, equipment bag, gem bag, worn equipment) as the server reports
    /// them: slot counts from GS2U_InitSlot, contents from the init, add, update and delete messages.
    /// The container byte of each message is the ContainerType.
    /// </summary>
    public class BackpackInfoManager : Singleton<BackpackInfoManager>
    {
        /// <summary>
        /// Null while unbound; it doubles as the guard that keeps Initialize from binding twice.
        /// </summary>
        private NetMessageReg m_msgReg;
        private Dictionary<ContainerType, BackpackInfo> m_backpacks = new Dictionary<ContainerType, BackpackInfo>();

        // Run at each world entry; entering again finds it bound.
        public override void Initialize()
        {
            // A second call would otherwise create a second registration, and every message would
            // then be handled twice.
            if (m_msgReg != null)
            {
                return;
            }
            m_msgReg = new NetMessageReg(
                NetMessageReg.Bind<GS2U_InitSlot>(OnNetMessage),
                NetMessageReg.Bind<GS2U_InitItem>(OnNetMessage),
                NetMessageReg.Bind<GS2U_InitEquip>(OnNetMessage),
                NetMessageReg.Bind<GS2U_AddNormalItemToBag>(OnNetMessage),
                NetMessageReg.Bind<GS2U_UpdateNormalItem>(OnNetMessage),
                NetMessageReg.Bind<GS2U_AddEquipItemToBag>(OnNetMessage),
                NetMessageReg.Bind<GS2U_DeleteGoods>(OnNetMessage)
                );
        }

        public override void Uninitialize()
        {
            if (m_msgReg != null)
            {
                m_msgReg.Dispose();
                m_msgReg = null;
            }
            // Containers are dropped along with the bindings, so the next Initialize and init
            // messages start from empty.
            m_backpacks.Clear();
        }

        /// <summary>
        /// Clears the contents only, so the message bindings stay in place.
        /// </summary>
        protected override void OnReset()
        {
            m_backpacks.Clear();
        }

        BackpackInfo GetBackpack(ContainerType type)
        {
            BackpackInfo info;
            // Every getter goes through here, so merely asking about a container adds an empty
            // entry with zero slots.
            if (!m_backpacks.TryGetValue(type, out info))
            {
                info = new BackpackInfo();
                m_backpacks.Add(type, info);
            }
            return info;
        }

        // The slot list runs in container order from the bag.
        void OnNetMessage(GS2U_InitSlot msg)
        {
            if (msg.m_slots == null)
            {
                return;
            }
            for (int i = 0; i < msg.m_slots.Count; i++)
            {
                // The enum plus the list position picks the container, so the second slot entry
                // sets the container right after the bag.
                GetBackpack(ContainerType.Item_Location_Bag + i).m_maxNum = msg.m_slots[i].m_max;
            }
        }

        void OnNetMessage(GS2U_InitItem msg)
        {
            // Clearing first makes the init a full replacement, so goods absent from the message
            // disappear.
            GetBackpack((ContainerType)msg.m_type).m_goodsOfIndex.Clear();
            AddItems((ContainerType)msg.m_type, msg.m_items);
        }

        void OnNetMessage(GS2U_InitEquip msg)
        {
            GetBackpack((ContainerType)msg.m_type).m_goodsOfIndex.Clear();
            AddEquips((ContainerType)msg.m_type, msg.m_items);
        }

        void OnNetMessage(GS2U_AddNormalItemToBag msg)
        {
            // Goods whose uid is already held are replaced in their own slot rather than added
            // twice.
            AddItems((ContainerType)msg.m_type, msg.m_items);
        }

        // A changed stack replaces the one with its unique id.
        void OnNetMessage(GS2U_UpdateNormalItem msg)
        {
            AddItems((ContainerType)msg.m_type, msg.m_items);
        }

        void OnNetMessage(GS2U_AddEquipItemToBag msg)
        {
            AddEquips((ContainerType)msg.m_type, msg.m_items);
        }

        void OnNetMessage(GS2U_DeleteGoods msg)
        {
            if (msg.m_goodsUIDs == null)
            {
                return;
            }
            // Deleting by uid needs a scan, because the dictionary is keyed by slot index.
            Dictionary<byte, GoodsInfoBase> goods = GetBackpack((ContainerType)msg.m_type).m_goodsOfIndex;
            foreach (ulong uid in msg.m_goodsUIDs)
            {
                foreach (KeyValuePair<byte, GoodsInfoBase> pair in goods)
                {
                    if (pair.Value.m_uid == uid)
                    {
                        goods.Remove(pair.Key);
                        // The break leaves the loop right after Remove, so enumeration never
                        // continues over the changed dictionary; it also moves on to the next uid.
                        break;
                    }
                }
            }
        }

        void AddItems(ContainerType type, List<NormalItemInfo> items)
        {
            if (items == null)
            {
                return;
            }
            foreach (NormalItemInfo item in items)
            {
                ItemInfo info = new ItemInfo();
                info.m_id = item.m_itemID;
                info.m_uid = item.m_itemUID;
                info.m_count = item.m_itemSum;
                info.isBind = item.m_isBind;
                Put(type, info);
            }
        }

        void AddEquips(ContainerType type, List<EquipItemInfo> equips)
        {
            if (equips == null)
            {
                return;
            }
            foreach (EquipItemInfo equip in equips)
            {
                EquipInfo info = new EquipInfo();
                info.m_id = equip.m_itemID;
                info.m_uid = equip.m_itemUID;
                // Equipment never stacks, so its count is fixed at one.
                info.m_count = 1;
                info.isBind = equip.m_isBind;
                info.m_quality = equip.m_quality;
                Put(type, info);
            }
        }

        // A goods already held (same uid) is replaced where it is; a new one takes the first free
        // index, so worn equipment takes its gear slots in the order the server lists it.
        void Put(ContainerType type, GoodsInfoBase info)
        {
            Dictionary<byte, GoodsInfoBase> goods = GetBackpack(type).m_goodsOfIndex;
            byte index = 0;
            // For example, if uid 7 sits at index 3, the new info takes index 3 and the old entry
            // is overwritten.
            foreach (KeyValuePair<byte, GoodsInfoBase> pair in goods)
            {
                if (pair.Value.m_uid == info.m_uid)
                {
                    info.m_index = pair.Key;
                    goods[pair.Key] = info;
                    return;
                }
            }
            // If indexes 0, 1 and 3 are held, a new goods gets index 2, the first gap found
            // counting up from 0.
            while (goods.ContainsKey(index))
            {
                index++;
            }
            info.m_index = index;
            goods.Add(index, info);
        }

        public BackpackInfo GetBackpackInfoByType(ContainerType type)
        {
            return GetBackpack(type);
        }

        public GoodsInfoBase GetGoodsByIndex(ContainerType type, byte index)
        {
            GoodsInfoBase info;
            // An empty or missing slot yields null.
            GetBackpack(type).m_goodsOfIndex.TryGetValue(index, out info);
            return info;
        }

        // The goods with this unique id in any container, or null.
        public GoodsInfoBase GetGoodsByUID(ulong uid)
        {
            // The search covers every container already created, including empty ones made by
            // earlier lookups.
            foreach (BackpackInfo backpack in m_backpacks.Values)
            {
                foreach (GoodsInfoBase info in backpack.m_goodsOfIndex.Values)
                {
                    if (info.m_uid == uid)
                    {
                        return info;
                    }
                }
            }
            return null;
        }

        // Free slots of a container.
        public int GetBackpackLaveNumByType(ContainerType type)
        {
            BackpackInfo info = GetBackpack(type);
            // A container with 40 slots and 12 goods gives 28. Before GS2U_InitSlot arrives the
            // maximum is 0, so held goods make the result negative.
            return info.m_maxNum - info.m_goodsOfIndex.Count;
        }

        // How many of an item the bag holds, all stacks together.
        public int GetItemCountInBag(int itemId)
        {
            int count = 0;
            foreach (GoodsInfoBase info in GetBackpack(ContainerType.Item_Location_Bag).m_goodsOfIndex.Values)
            {
                if (info.m_id == itemId)
                {
                    // Stack sizes are summed, so stacks of 20 and 5 of the same id give 25.
                    count += info.m_count;
                }
            }
            return count;
        }

        // The contents of a container in slot order.
        public List<GoodsInfoBase> GetBaseInfo(ContainerType type)
        {
            List<byte> indexes = new List<byte>(GetBackpack(type).m_goodsOfIndex.Keys);
            // Dictionary order is not slot order, so keys such as 3, 0, 1 are sorted into 0, 1, 3
            // before reading.
            indexes.Sort();
            List<GoodsInfoBase> list = new List<GoodsInfoBase>();
            foreach (byte index in indexes)
            {
                list.Add(GetBackpack(type).m_goodsOfIndex[index]);
            }
            return list;
        }

        public List<ItemInfo> GetItemList()
        {
            // Each entry is cast to ItemInfo, which matches what AddItems stores in the bag.
            return GetBaseInfo(ContainerType.Item_Location_Bag).ConvertAll(info => (ItemInfo)info);
        }

        // The equipment in the equipment bag; withDress puts the worn pieces first.
        public List<EquipInfo> GetEquipList(bool withDress)
        {
            List<EquipInfo> list = new List<EquipInfo>();
            if (withDress)
            {
                // Worn pieces come first in slot order, followed by the equipment bag in its own
                // slot order.
                list.AddRange(GetBaseInfo(ContainerType.Item_Location_Dress).ConvertAll(info => (EquipInfo)info));
            }
            list.AddRange(GetBaseInfo(ContainerType.Item_Location_Equip_Bag).ConvertAll(info => (EquipInfo)info));
            return list;
        }
    }
}
