namespace Goods
{
    // A piece of equipment in a container.
    public class EquipInfo : GoodsInfoBase
    {
        public bool isBind;
        public int m_quality;
    }
}
