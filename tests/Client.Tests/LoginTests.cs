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
            Assert.Null(UIManager.Instance.FindUISceneByType<StartBgPanel>());
        }

        // The login server refuses the saved account (a name with a space): the login stops in the
        // login state with the authentication-failed box, and the link is closed. Its OK leads to
        // the start screen and the LoginPanel, where another account logs in.
        [Fact]
        public void RefusedSavedAccountStopsWithTheFailedBoxThenTheLoginPanelTakesAnother()
        {
            Boot("no such hero");

            string failed = TextManager.GetText_S(TextDef.login_authenticateFailed);
            Assert.True(RunUntil(() => MessageBoxText() == failed));

            Assert.Equal(GameStateId.Login, LoginLogic.getCurrentGameStateID);
            Assert.False(Networker.Instance.SendMessage(new U2LS_RequestGSLine()));

            ClickMessageBoxOK();
            LogInThroughThePanels("no such hero", "wanderer");
            Assert.True(RunUntil(() => LoginLogic.getCurrentGameStateID == GameStateId.World));
            Assert.Equal("wanderer", SceneLoadingState.playerBaseInfo.m_baseInfo.m_name);
        }

        // The login server refuses the client's resource version: the out-of-date box's OK goes
        // back to the update state, which checks the version again; the login that follows is
        // taken once the server takes the version.
        [Fact]
        public void VersionRefusalGoesBackToTheUpdateCheckAndLogsInAgain()
        {
            m_server.oldestResourceVersion = GameServer.ResourceVersion + 1;
            Boot("hero");

            string outOfDate = TextManager.GetText_S(TextDef.login_needUpdateGame);
            Assert.True(RunUntil(() => MessageBoxText() == outOfDate));
            Assert.True(ResourcePatch.g_updateToNewResLeve);
            m_server.oldestResourceVersion = GameServer.ResourceVersion;

            ClickMessageBoxOK();
            Assert.True(RunUntil(() => LoginLogic.getCurrentGameStateID == GameStateId.Default));
            Assert.True(RunUntil(() => LoginLogic.getCurrentGameStateID == GameStateId.Login));
            Assert.False(ResourcePatch.g_updateToNewResLeve);

            LogInThroughThePanels("hero", "hero");
            Assert.True(RunUntil(() => LoginLogic.getCurrentGameStateID == GameStateId.World));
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

        // Without auto-login: the start screen's start, the account typed on the LoginPanel (which
        // shows the saved one) and the listed login server.
        private static void LogInThroughThePanels(string saved, string account)
        {
            StartGamePanel start = null;
            Assert.True(RunUntil(() => (start = UIManager.Instance.FindUISceneByType<StartGamePanel>()) != null));
            Click(start.GetChild("StartButton"));

            UIInput input = null;
            Assert.True(RunUntil(() => (input = AccountInput()) != null && input.value == saved));
            input.value = account;
            Click(UIManager.Instance.FindUISceneByType<LoginPanel>().GetChild("LoginButton"));

            LoginServerListPanel list = null;
            Assert.True(RunUntil(() => (list = UIManager.Instance.FindUISceneByType<LoginServerListPanel>()) != null));
            Click(list.GetChild("Grid/1"));
        }

        private static UIInput AccountInput()
        {
            LoginPanel panel = UIManager.Instance.FindUISceneByType<LoginPanel>();
            return panel != null ? panel.GetChildComponent<UIInput>("Account") : null;
        }

        private static void ClickMessageBoxOK()
        {
            Click(UIManager.Instance.FindUISceneByType<MessageBoxPanel>().GetChild("Anchor/Offset/Buttons/OK"));
        }

        private static void Click(GameObject go)
        {
            UICamera.Notify(go, "OnClick", null);
        }

        private static string MessageBoxText()
        {
            MessageBoxPanel box = UIManager.Instance.FindUISceneByType<MessageBoxPanel>();
            return box != null ? box.GetChildComponent<UILabel>("Anchor/Offset/InformationText/Text").text : null;
        }
    }
}
