using System.Collections.Generic;
using Network;
using Network.Messages;

namespace Goods
{
    // The player's items by container, kept from the server's item messages.
    public class BackpackInfoManager : Singleton<BackpackInfoManager>
    {
        private Dictionary<byte, Dictionary<ulong, ItemInfo>> m_containers = new Dictionary<byte, Dictionary<ulong, ItemInfo>>();
        private NetMessageReg m_msgReg = null;

        public override void Initialize()
        {
            if (m_msgReg != null)
            {
                return;
            }
            m_msgReg = new NetMessageReg(
                NetMessageReg.Bind<GS2U_InitItem>(msg => { GetContainer(msg.m_type).Clear(); SetItems(msg.m_type, msg.m_items); }),
                NetMessageReg.Bind<GS2U_AddNormalItemToBag>(msg => SetItems(msg.m_type, msg.m_items)),
                NetMessageReg.Bind<GS2U_UpdateNormalItem>(msg => SetItems(msg.m_type, msg.m_items)),
                NetMessageReg.Bind<GS2U_DeleteGoods>(OnDeleteGoods));
        }

        public override void Uninitialize()
        {
            if (m_msgReg != null)
            {
                m_msgReg.Dispose();
                m_msgReg = null;
            }
            m_containers.Clear();
        }

        private Dictionary<ulong, ItemInfo> GetContainer(byte type)
        {
            Dictionary<ulong, ItemInfo> items;
            if (!m_containers.TryGetValue(type, out items))
            {
                items = new Dictionary<ulong, ItemInfo>();
                m_containers[type] = items;
            }
            return items;
        }

        private void SetItems(byte type, List<NormalItemInfo> list)
        {
            if (list == null)
            {
                return;
            }
            Dictionary<ulong, ItemInfo> items = GetContainer(type);
            foreach (NormalItemInfo info in list)
            {
                ItemInfo item = new ItemInfo();
                item.m_id = info.m_itemID;
                item.m_uid = info.m_itemUID;
                item.m_count = info.m_itemSum;
                item.isBind = info.m_isBind;
                items[info.m_itemUID] = item;
            }
        }

        private void OnDeleteGoods(GS2U_DeleteGoods msg)
        {
            if (msg.m_goodsUIDs == null)
            {
                return;
            }
            Dictionary<ulong, ItemInfo> items = GetContainer(msg.m_type);
            foreach (ulong uid in msg.m_goodsUIDs)
            {
                items.Remove(uid);
            }
        }

        // How many of item id the bag holds, over all its stacks.
        public int GetItemCountInBag(int id)
        {
            int count = 0;
            foreach (ItemInfo item in GetContainer((byte)ContainerType.Item_Location_Bag).Values)
            {
                if (item.m_id == id)
                {
                    count += item.m_count;
                }
            }
            return count;
        }
    }
}
