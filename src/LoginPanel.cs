using Common;
using UnityEngine;

/// <summary>
/// The account login of a desktop build: the account typed (the saved one filled in) is the
/// platform login's result. With auto login the saved account goes on without a click.
/// </summary>
public class LoginPanel : UIScene
{
    protected override void OnStart()
    {
        base.OnStart();
        string account = PlayerSetting.GetPlayerSettings_str(GamePlayerSettings.Player_string_Account);
        GetChildComponent<UIInput>("Account").value = account;
        UIEventListener.Get(GetChild("LoginButton")).onClick = OnClickLogin;
        if (Singleton<LoginLogic>.Instance.loginInfo.autoLogin && !string.IsNullOrEmpty(account))
        {
            OnClickLogin(null);
        }
    }

    private void OnClickLogin(GameObject go)
    {
        string account = GetChildComponent<UIInput>("Account").value.Trim();
        if (account.Length == 0)
        {
            return;
        }
        Singleton<LoginLogic>.Instance.loginInfo.accountName = account;
        Singleton<UIManager>.Instance.CloseScene(this);
        Singleton<LoginLogic>.Instance.OnPlatformLoginResult(account);
    }
}
