namespace Welfare
{
    // State of a sign-in slot or reward row (SignInInfo.m_signState).
    public enum CheckState
    {
        UnCheck = 0,
        Check = 1,
        Checked = 2,
        UnCheckTwo = 3,
    }
}
