using System;
using System.Collections.Generic;
using System.IO;
using Database;
using GameLogic;
using Locale;
using Network;
using Network.Messages;
using pbc;
using UnityEngine;
using Xunit;

namespace ClientTests
{
    // Tests that read or set Localize.language run one after another.
    [Collection("Language")]
    public class TextsTests
    {
        // Server error text: the chosen language's table, placeholders read by their type letters.
        [Fact]
        public void ErrorTextIsFilledInTheChosenLanguage()
        {
            uint code = (uint)ErrorCode.CnTextAnswerPlayResult;
            List<string> args = new List<string> { "3", "B" };
            Assert.Equal("Mystery man, in question 3, selected B", ErrorDesc.GetText(code, args));
            Assert.Equal("神秘人，第3题，选择B。", ErrorDesc.GetText(code, args, LanguageType.chs));
            Assert.Equal("@,3번 문제,B 선택", ErrorDesc.GetText(code, args, LanguageType.Korean));
            Assert.Equal(" Distance is too long: code = 7 x = 12.5 y = 3",
                ErrorDesc.GetText((uint)ErrorCode.UseSkillErrorTargetDist, new List<string> { "7", "12.5", "3.0" }, LanguageType.eng));
        }

        // "NoData" or an absent code falls back to English, then Simplified Chinese.
        [Fact]
        public void ErrorTextFallsBackForNoDataAndAbsentCodes()
        {
            Assert.Equal("Fuel increases by 5",
                ErrorDesc.GetText((uint)ErrorCode.GuildContrionSuccess, new List<string> { "5" }, LanguageType.cht));
            Assert.Equal("没有可领取的项", ErrorDesc.GetText((uint)ErrorCode.SystemGettingFailed4NoneGet, null, LanguageType.eng));
            Assert.Equal(ErrorDesc.DescType.Tips, ErrorDesc.GetDesc(ErrorCode.OK, LanguageType.enu).m_type);
            Assert.Null(ErrorDesc.GetText(100000, null, LanguageType.eng));
        }

        // The program's GS2U_Error handler shows a tip entry, filled, in a message box; a chat entry
        // opens no box.
        [Fact]
        public void ServerErrorIsShownAsItsFlagsSay()
        {
            EngineLoop.Reset();
            Common.UIManager.Instance.Initialize();
            GS2U_Error chat = new GS2U_Error { m_errorCode = (uint)ErrorCode.CnTextAnswerPlayResult, m_params = new List<string> { "3", "B" } };
            ErrorDesc.OnGS2U_Error(chat);
            Assert.Null(Common.UIManager.Instance.FindUISceneByType<MessageBoxPanel>());

            ErrorDesc.OnGS2U_Error(new GS2U_Error { m_errorCode = (uint)ErrorCode.ChatErrorDailyCount, m_params = new List<string> { "30" } });
            MessageBoxPanel box = Common.UIManager.Instance.FindUISceneByType<MessageBoxPanel>();
            Assert.Equal("Chatting times has reached the limit. Upgrade to Lv.30 or open nobility to remove the limit.",
                box.GetChildComponent<UILabel>("Anchor/Offset/InformationText/Text").text);
        }

        // UI texts come from the table shipped under the asset root; a member it lacks shows its name.
        [Fact]
        public void TextManagerReadsTheShippedTable()
        {
            Assert.Equal("Connection failed", TextManager.GetText_S((TextDef)34944));
            Assert.Equal("Cancel", Singleton<TextManager>.Instance.GetTextCancel());
            Assert.Equal("Confirm", Singleton<TextManager>.Instance.GetTextConfirm());
            Assert.Equal("guildPVP_noResPoint", TextManager.GetText_S(TextDef.guildPVP_noResPoint));
        }

        // Patch-screen texts follow the language choice; the default (enu) shows the English text.
        [Fact]
        public void UpdateTextAnswersByTheChosenLanguage()
        {
            Assert.Equal("initializing resources", UpdateText.STATE_CHECK_RES);
            try
            {
                Localize.SetLanguage(LanguageType.kor);
                Assert.Equal("리소스 초기화", UpdateText.STATE_CHECK_RES);
                Assert.Equal("@,3번 문제,B 선택", ErrorDesc.GetText((uint)ErrorCode.CnTextAnswerPlayResult, new List<string> { "3", "B" }));
                Localize.SetLanguage(LanguageType.eng);
                Assert.Equal("Updating game client", UpdateText.STATE_UPDATE_APP);
            }
            finally
            {
                Localize.SetLanguage(LanguageType.enu);
            }
        }
    }

    // Server error messages in the world after login against the GameServer stand-in, pushed by a
    // ServerPeer: a text whose parameters are missing still shows, its empty placeholders as they stand.
    [Collection("Lua")]
    public class ServerErrorTextTests : GameServerTests
    {
        static string ShownText(string account, MessageType id, Action<BinaryWriter> body)
        {
            Boot(account);
            Assert.True(RunUntil(() => LoginLogic.getCurrentGameStateID == Common.GameStateId.World));
            using (ServerPeer peer = new ServerPeer())
            {
                peer.Send(id, body);
            }
            MessageBoxPanel box = Common.UIManager.Instance.FindUISceneByType<MessageBoxPanel>();
            return box.GetChildComponent<UILabel>("Anchor/Offset/InformationText/Text").text;
        }

        [Fact]
        public void TipsErrorWithPlaceholdersShowsItsText()
        {
            Assert.Equal("Chatting times has reached the limit. Upgrade to Lv.{0} or open nobility to remove the limit.",
                ShownText("tipster", MessageType.MSG_GS2U_TipsError, w => MessageSerializer.Write_UInt32(w, (uint)ErrorCode.ChatErrorDailyCount)));
        }

        [Fact]
        public void ErrorOneParameterShortShowsItsText()
        {
            Assert.Equal("Failed to use. Today use times limit: 5, left use times:{1}.",
                ShownText("shorty", MessageType.MSG_GS2U_Error, w =>
                {
                    MessageSerializer.Write_UInt32(w, (uint)ErrorCode.BagItemUseDailyCountLimit);
                    MessageSerializer.WriteList_String(w, new List<string> { "5" });
                }));
        }
    }
}
