/// <summary>
/// Passes both login steps straight to the LoginFunc defaults, unchanged.
/// </summary>
public class LoginFuncNormal : LoginFunc
{
    public override void PlatformLoginPanel(object obj = null)
    {
        base.PlatformLoginPanel(null);
    }

    public override void PlatformLogin(string account)
    {
        base.PlatformLogin(account);
    }
}
