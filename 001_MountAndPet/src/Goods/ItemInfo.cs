namespace Goods
{
    // A stack of an ordinary item.
    public class ItemInfo : GoodsInfoBase
    {
        public int m_count = 1;
        public bool isBind = false;
    }
}
