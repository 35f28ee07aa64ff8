namespace Welfare
{
    // One entry of the welfare screen: its kind (param tells entries of one kind apart), how it
    // shows, and its order and name from the Welfare table.
    public class WelfareInfo
    {
        public WelfareType type;
        public int param;
        public WelfareShowType showType;
        public bool needVfx = true;         // every entry may light the main screen's welfare button
        public int sortId;
        public string name = string.Empty;
        public CheckIsValid ckeckDel;

        public WelfareInfo(WelfareType type, CheckIsValid check, int param = 0)
        {
            this.type = type;
            this.param = param;
            ckeckDel = check;
            showType = check(type, param);
            Database.Welfare row = Database.Welfare.Get((int)type);
            if (row != null)
            {
                sortId = row.sort;
                name = row.name;
            }
        }
    }
}
