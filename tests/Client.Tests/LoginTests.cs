using System;
using Common;
using Locale;
using Network;
using Network.Messages;
using PelnoTra.SceneStateCharacterSelect;
using UnityEngine;
using Xunit;

namespace ClientTests
{
    // The login against the GameServer stand-in, driven frame by frame from the boot.
    [Collection("Lua")]
    public class LoginTests : GameServerTests
    {
        [Fact]
        public void EmptyAccountCreatesAPlayerAndEntersTheWorld()
        {
            Boot("hero");

            Assert.True(RunUntil(() => LoginLogic.getCurrentGameStateID == GameStateId.World));

            UserPlayerData created = Singleton<LoginLogic>.Instance.loginInfo.tempUserPlayerList.m_info[0];
            Assert.Equal("hero", created.m_name);
            Assert.Equal(CreatePlayerState.DefaultCareer, created.m_career);
            Assert.Equal("hero", SceneLoadingState.playerBaseInfo.m_baseInfo.m_name);
            Assert.Equal(created.m_roleID, SceneLoadingState.playerBaseInfo.m_baseInfo.m_roleID);
        }

        // The login server refuses an account name with a space: the login stops in the login
        // state with the authentication-failed box, and the link is closed.
        [Fact]
        public void RefusedLoginServerReplyStopsWithTheFailedBox()
        {
            Boot("no such hero");

            string failed = TextManager.GetText_S(TextDef.login_authenticateFailed);
            Assert.True(RunUntil(() => MessageBoxText() == failed));

            Assert.Equal(GameStateId.Login, LoginLogic.getCurrentGameStateID);
            Assert.False(Networker.Instance.SendMessage(new U2LS_RequestGSLine()));
        }

        // From the world, quitting to login drops the link and re-enters the login state; the saved
        // login then runs again and this time selects the player made before.
        [Fact]
        public void QuitToLoginLogsInAgainAndSelectsThePlayer()
        {
            Boot("traveller");
            Assert.True(RunUntil(() => LoginLogic.getCurrentGameStateID == GameStateId.World
                && SceneLoadingState.playerBaseInfo.m_baseInfo.m_name == "traveller"));
            ulong roleID = SceneLoadingState.playerBaseInfo.m_baseInfo.m_roleID;

            LoginLogic.QuitToStartGame(null, true);

            Assert.True(RunUntil(() => LoginLogic.getCurrentGameStateID == GameStateId.Login));
            Assert.True(RunUntil(() => LoginLogic.getCurrentGameStateID == GameStateId.SelectPlayer));
            Assert.True(RunUntil(() => LoginLogic.getCurrentGameStateID == GameStateId.World));
            Assert.Equal(roleID, SceneLoadingState.playerBaseInfo.m_baseInfo.m_roleID);
        }

        private static string MessageBoxText()
        {
            MessageBoxPanel box = UIManager.Instance.FindUISceneByType<MessageBoxPanel>();
            return box != null ? box.GetChildComponent<UILabel>("Anchor/Offset/InformationText/Text").text : null;
        }
    }
}
