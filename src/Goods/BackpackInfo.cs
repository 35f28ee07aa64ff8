using System.Collections.Generic;

namespace Goods
{
    // One container: how many slots it has and the goods in them by slot index.
    public class BackpackInfo
    {
        public int m_maxNum;
        public Dictionary<byte, GoodsInfoBase> m_goodsOfIndex = new Dictionary<byte, GoodsInfoBase>();
    }
}
