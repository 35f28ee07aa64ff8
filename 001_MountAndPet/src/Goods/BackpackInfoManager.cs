using System.Collections.Generic;
using Network;
using Network.Messages;

namespace Goods
{
    /// <summary>
    /// The player's containers (bag, worn dress ...), filled from the game server's GS2U_InitItem.
    /// </summary>
    public class BackpackInfoManager : Singleton<BackpackInfoManager>
    {
        private readonly Dictionary<ContainerType, BackpackInfo> m_backpacks = new Dictionary<ContainerType, BackpackInfo>();
        private NetMessageReg m_msgReg;

        public override void Initialize()
        {
            m_msgReg = new NetMessageReg(NetMessageReg.Bind<GS2U_InitItem>(OnInitItem));
        }

        public override void Uninitialize()
        {
            m_msgReg.Dispose();
            m_msgReg = null;
            m_backpacks.Clear();
        }

        public BackpackInfo GetBackpackInfoByType(ContainerType type)
        {
            BackpackInfo info;
            if (!m_backpacks.TryGetValue(type, out info))
            {
                info = new BackpackInfo();
                m_backpacks[type] = info;
            }
            return info;
        }

        public GoodsInfoBase GetGoodsByIndex(ContainerType type, byte index)
        {
            GoodsInfoBase goods;
            GetBackpackInfoByType(type).m_goodsOfIndex.TryGetValue(index, out goods);
            return goods;
        }

        // How many of the item the bag holds, over all its stacks.
        public int GetItemCountInBag(int itemID)
        {
            int count = 0;
            foreach (GoodsInfoBase goods in GetBackpackInfoByType(ContainerType.Item_Location_Bag).m_goodsOfIndex.Values)
            {
                if (goods.m_id == itemID)
                {
                    count += goods.m_count;
                }
            }
            return count;
        }

        // The container's whole content, slot by slot in order.
        private void OnInitItem(GS2U_InitItem msg)
        {
            BackpackInfo info = GetBackpackInfoByType((ContainerType)msg.m_type);
            info.m_goodsOfIndex.Clear();
            for (int i = 0; msg.m_items != null && i < msg.m_items.Count; i++)
            {
                GoodsInfoBase goods = new GoodsInfoBase();
                goods.m_id = msg.m_items[i].m_itemID;
                goods.m_uid = msg.m_items[i].m_itemUID;
                goods.m_count = msg.m_items[i].m_itemSum;
                info.m_goodsOfIndex[(byte)i] = goods;
            }
        }
    }
}
