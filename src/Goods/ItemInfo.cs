namespace Goods
{
    // A plain (stackable) item.
    public class ItemInfo : GoodsInfoBase
    {
        public bool isBind;
    }
}
