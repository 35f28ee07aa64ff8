namespace Fashion
{
    /// <summary>
    /// One fashion of the fashion table with the player's time left on it: -1 not got, 0 run out,
    /// FashionManager.Forever never runs out.
    /// </summary>
    public class FashionData
    {
        public int ID;
        public FashionType FashionType;
        public int Quality;
        // Icon and name per career (index = career).
        public int[] IconAry;
        public string[] Name;
        public long Time = -1;
        public string TimeDes = string.Empty;
        public string OriginDes = string.Empty;
    }
}
