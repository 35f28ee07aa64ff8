/*
 * Logs in through the platform interface instead of a typed account. PlatformLoginPanel requests
 * the platform login view. PlatformLogin reads the platform's JSON result, saves the username, and
 * sends U2LS_Login_Normal with device identifiers, an extension parameter carrying the token, and
 * an MD5 signature. A failed send falls back to the same delayed failure box as the base class.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Common;
using Locale;
using Network;
using Network.Messages;
using PlatformHelper;
using SimpleJSON;

public class LoginFuncMobile : LoginFunc
{
    public override void PlatformLoginPanel(object obj = null)
    {
        LoginLogic.LogToFile("Call PlatformInterface.Login Func, get platform login view");
        PlatformInterface.Login();
        // The login step box is stopped right after the platform view is requested, showing the
        // platform-login text.
        LoginLogic.StopLoginStepBox(TextManager.GetText_S(TextDef.LoginUI_PlatformLogin));
    }

    public override void PlatformLogin(string result)
    {
        LoginLogic.LogToFile("Request Login To LoginServer With U2LS_Login_Normal");

        bool needStopLoginStep = false;

        try
        {
            Singleton<LoginLogic>.Instance.IntiPlatformLoginPanelInvolveFuncs();

            // Reads username, token and userID from the platform result. An exception anywhere
            // below is logged and, through finally, shows the failure box.
            JSONNode node = JSON.Parse(result);
            JSONNode name = node["username"];
            JSONNode token = node["token"];
            JSONNode userID = node["userID"];
            LoginLogic.LogToFile(string.Format("username is {0}", name.Value));
            LoginLogic.LogToFile(string.Format("userID is {0}", userID.Value));

           PlayerSetting.SavePlayerSettings(GamePlayerSettings.Player_string_Account, name.Value ?? string.Empty);

            TestinCrashHelper.SetUserInfo(SoftID.id);
            U2LS_Login_Normal req = new U2LS_Login_Normal();
            req.m_platformAccount = name.Value;
            req.m_platformName = PlatformInterface.GetPlatformName() ?? string.Empty;
            req.m_platformNickName = name.Value;
            // The same tick value is sent and also mixed into the signature below, so both must
            // come from this one assignment.
            req.m_time = DateTime.Now.Ticks;
            req.m_deviceId = SoftID.id; 
            req.m_imei = MacInfoPlugin.GetDeviceImie() ?? string.Empty;
            req.m_idfa = MacInfoPlugin.GetDeviceIdfa() ?? string.Empty;
            req.m_mac = MacInfoPlugin.GetDeviceMac() ?? string.Empty;
            req.m_extParam = "{\"AccessToken\":\"" + token.Value +"\",\"FuncellCilentID\":\"" + PlatformInterface.GetClientId() + "\"}";
            req.m_versionRes = VersionStructToDigital(Singleton<LocalVersion>.Instance.resVersion, 1);
            req.m_versionExe = VersionStructToDigital(Singleton<LocalVersion>.Instance.appVersion, 43);
            req.m_versionGame = VersionStructToDigital(Singleton<LocalVersion>.Instance.appVersion, 1);
            req.m_versionPro = 308;

            //验算
            MD5 md5 = new MD5CryptoServiceProvider();
            string signSrc = token.Value + req.m_time + req.m_deviceId;
            byte[] b1 = Encoding.Default.GetBytes(signSrc ?? string.Empty);
            byte[] hash = md5.ComputeHash(b1);
            req.m_sign = BitConverter.ToString(hash).Replace("-", string.Empty).ToLower();

            Networker.Instance.SendMessage(req);

            needStopLoginStep = true;

            // The account name is stored only after a successful send.
            Singleton<LoginLogic>.Instance.loginInfo.accountName = name.Value;

            return;
        }
        catch (Exception e)
        {
			LoginLogic.LogErrorToFile(string.Format("Request Login LS Exception : error[{0}] --> ", e.ToString())); 
            return;
        }
        finally
        {
            if (!needStopLoginStep)
            {
                Root.coro.StartCoroutine(
                    Singleton<LoginLogic>.Instance.StopLoginStepBox_NoConflict(0.1f, "Fatal Error! Send U2LS_Login_Normal FAILED")
                    );
            }
        }
    }
}
