namespace Welfare
{
    // Computes how a welfare entry shows now.
    public delegate WelfareShowType CheckIsValid(WelfareType type, int param = 0);
}
