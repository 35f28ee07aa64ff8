using Common;
using Network;
using Network.Messages;

namespace PelnoTra.SceneStateCharacterSelect
{
    /// <summary>
    /// The account has no player yet: one is asked for, named after the account, of the first
    /// career. The new player list the GS then sends leads on to the select state (LoginLogic).
    /// </summary>
    public class CreatePlayerState : LoginModule
    {
        public const sbyte DefaultCareer = 1;
        public const sbyte DefaultCamp = 0;

        public override void InitModule(IGameScene gamescene, object arg)
        {
            base.InitModule(gamescene, arg);
            RequestCreatePlayer(Singleton<LoginLogic>.Instance.loginInfo.accountName, DefaultCamp, DefaultCareer);
        }

        public static void RequestCreatePlayer(string name, sbyte camp, sbyte career)
        {
            LoginLogic.LogToFile(string.Format("Create player [{0}] career {1}", name, career));
            U2GS_RequestCreatePlayer req = new U2GS_RequestCreatePlayer();
            req.m_name = name;
            req.m_camp = camp;
            req.m_career = career;
            Networker.Instance.SendMessage(req);
        }
    }
}
