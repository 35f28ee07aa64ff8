using System.Collections.Generic;

namespace Goods
{
    // One container's goods by slot index.
    public class BackpackInfo
    {
        public Dictionary<byte, GoodsInfoBase> m_goodsOfIndex = new Dictionary<byte, GoodsInfoBase>();
    }
}
