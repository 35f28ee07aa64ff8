namespace Goods
{
    // A stack of one item in a container.
    public class GoodsInfoBase
    {
        public uint m_id;
        public ulong m_uid;
        public int m_count;
    }
}
