namespace Goods
{
    // One goods entry: its table id and the unique id the server gave it.
    public class GoodsInfoBase
    {
        public uint m_id;
        public ulong m_uid;
    }
}
