namespace Shop
{
    // The shop's state kept between its screens: the seed its refreshed goods are drawn with.
    public class ShopManager : Singleton<ShopManager>
    {
        public int m_seed = 0;

        // A top-up changes what the shop offers, so its goods are drawn afresh the next time.
        public void ResetSeed()
        {
            m_seed = 0;
        }
    }
}
