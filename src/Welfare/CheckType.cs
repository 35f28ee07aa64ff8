namespace Welfare
{
    // Sign-in slots (SignInInfo.m_signType, the index into WelfareManager.m_checkInInfo): the daily
    // sign-in, the seven-day slots SevenDay..7, and the phone binding (the last of the 9 slots).
    public enum CheckType
    {
        EveryDay = 0,
        SevenDay = 1,
        MobileBind = 8,
    }
}
