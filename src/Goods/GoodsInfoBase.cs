namespace Goods
{
    // One goods (item or equipment) in a container: its table id, its unique id and where it sits.
    public class GoodsInfoBase
    {
        public uint m_id;
        public ulong m_uid;
        public int m_count;
        public byte m_index;
    }
}
