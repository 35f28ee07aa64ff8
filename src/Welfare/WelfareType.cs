namespace Welfare
{
    // The entries of the welfare screen; the value is the entry's row id in the Welfare table.
    public enum WelfareType
    {
        EveryDay = 1,
        SevenDay = 2,
        MobileBind = 3,
        LeavedExp = 4,
        FriedsLottery = 5,
        MonthCard = 6,
        ResUpdate = 7,
        OperatorActivity = 8,
        RechargeDay = 9,
        GrowGift = 10,
    }
}
