using System.Collections.Generic;
using Common;
using Network;
using Network.Messages;

namespace PelnoTra.SceneStateCharacterSelect
{
    /// <summary>
    /// Entered with the account's players (arg); the first one enters the game. The GS's answer
    /// leads on to the scene loading state (LoginLogic).
    /// </summary>
    public class SelectPlayerState : LoginModule
    {
        public override void InitModule(IGameScene gamescene, object arg)
        {
            base.InitModule(gamescene, arg);
            List<UserPlayerData> players = arg as List<UserPlayerData>;
            if (players != null && players.Count > 0)
            {
                SelectPlayer(players[0]);
            }
        }

        public static void SelectPlayer(UserPlayerData player)
        {
            LoginLogic.LogToFile(string.Format("Select player [{0}] {1}", player.m_name, player.m_roleID));
            U2GS_SelPlayerEnterGame req = new U2GS_SelPlayerEnterGame();
            req.m_roleID = player.m_roleID;
            Networker.Instance.SendMessage(req);
        }
    }
}
