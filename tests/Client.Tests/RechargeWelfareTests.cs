using System;
using System.Collections.Generic;
using System.IO;
using Common;
using Network;
using Network.Messages;
using PelnoTra;
using UnityEngine;
using Welfare;
using Xunit;

// The screen tests drive the one engine loop and the one Lua VM, so no two test collections run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ClientTests
{
    [Collection("Lua")]
    public class RechargeWelfareTests : IDisposable
    {
        /// <summary>
        /// Created anew for each test in the constructor and disposed after it. Tests send server
        /// messages through it and read what the client sent with Got.
        /// </summary>
        private ServerPeer m_peer;

        // Monday 2024-01-01 at the given local time, on the server's clock.
        static ulong Monday(int hour, int minute, int second)
        {
            // The date is built in the machine's local zone, so the resulting Unix seconds depend
            // on its time zone. Monday(3, 59, 58) lands two seconds before 04:00 on that same
            // local clock.
            return (ulong)new DateTimeOffset(new DateTime(2024, 1, 1, hour, minute, second, DateTimeKind.Local)).ToUnixTimeSeconds();
        }

        // As at world entry: a fresh screen, the server on the line and the world's panel logic bound.
        public RechargeWelfareTests(LuaBoot boot)
        {
            // xUnit passes in the fixture shared by the "Lua" collection. Panel logic is torn down
            // before the loop and UI reset and is bound again only as the last step, after the
            // clock and the peer exist.
            Singleton<PanelLogicManager>.Instance.Uninitialize();
            EngineLoop.Reset();
            UIManager.Instance.Initialize();
            for (int i = 0; i < 8; ++i)
            {
                // Eight calls drain any backlog of queued messages from earlier tests. The loop
                // and the UI are then reset a second time, so the drain itself leaves nothing
                // behind.
                Singleton<SinglePanelMgr>.Instance.ShowNextMessage(); // messages left waiting by earlier tests
            }
            EngineLoop.Reset();
            UIManager.Instance.Initialize();
            Root.Initialize();
            RechargeData.Clear();
            // Noon on the fixed Monday is the starting time. The exchange test's window, 00:00 to
            // 23:00 of that day, contains this time.
            GameTime.SetCurTime = Monday(12, 0, 0);
            m_peer = new ServerPeer();
            Singleton<PanelLogicManager>.Instance.Initialize();
        }

        public void Dispose()
        {
            m_peer.Dispose();
        }

        // The SDK answers on the frame after the one it was asked in.
        static void SdkAnswers()
        {
            // Two frames are needed: the first finishes the frame in which the request was made,
            // and the second delivers the answer.
            EngineLoop.RunFrame();
            EngineLoop.RunFrame();
        }

        internal static void Click(GameObject go)
        {
            // Sends NGUI's "OnClick" message straight to the object, so the click does not depend
            // on camera raycasts.
            UICamera.Notify(go, "OnClick", null);
        }

        internal static GameObject Child(Component c, string path)
        {
            Transform t = c.transform.Find(path);
            // A wrong path fails here with an assertion rather than with a null reference later in
            // the test.
            Assert.NotNull(t);
            return t.gameObject;
        }

        internal static string Text(Component c, string path)
        {
            return Child(c, path).GetComponent<UILabel>().text;
        }

        internal static string MessageText()
        {
            MessageBoxPanel box = UIManager.Instance.FindUISceneByType<MessageBoxPanel>();
            // Returns null when no message box is open, so a comparison with the expected text
            // simply fails.
            return box != null ? box.GetChildComponent<UILabel>("Anchor/Offset/InformationText/Text").text : null;
        }

        static LocalPlayer EnterWorld(int level, int createdSecondsAgo)
        {
            Scene scene = new Scene(1);
            RoleLoader.PlayerInitInfo info = new RoleLoader.PlayerInitInfo();
            info.m_code = 7;
            info.m_baseInfo = new RoleBaseInfo { m_code = 7, m_name = "Ayla", m_career = 1, m_level = (short)level };
            LocalPlayer lp = new LocalPlayer();
            Assert.True(lp.Initialize(scene, info));
            // The creation time is now minus the given age. For example, 86400 makes the role one
            // day old, and 8 * 86400 makes it eight days old, which is past the seven-day
            // new-player window.
            lp.props.SetBaseProp(RolebaseAttribute.PriProp_RoleCreateTime, (int)GameTime.GetCurTime - createdSecondsAgo);
            WorldState.activeScene = scene;
            // Setting the active scene and the persistent props lets the screens find this player
            // and its properties.
            LPersistentData.props = lp.props;
            return lp;
        }

        static void SendSignIn(ServerPeer peer, ulong time, params (byte type, CheckState state)[] slots)
        {
            List<SignInInfo> list = new List<SignInInfo>();
            foreach (var slot in slots)
            {
                list.Add(new SignInInfo { m_signType = slot.type, m_signState = (byte)slot.state });
            }
            // The body is the sign-in list followed by the server time. Each CheckState is
            // narrowed to a byte.
            peer.Send(MessageType.MSG_GS2U_SignIn, w => { MessageSerializer.WriteList_SignInInfo(w, list); w.Write(time); });
        }

        static WelfareInfo Entry(WelfareType type, int param = 0)
        {
            // Returns null when no entry matches, so reading showType on the result throws.
            return Singleton<WelfareManager>.Instance.m_dailyInfo.Find(o => o.type == type && o.param == param);
        }

        // The top-up screen lists the shipped catalogue's diamonds; buying one reaches the SDK, which
        // answers unpaid without a bill number, so no recharge request goes to the server even when
        // the game takes the SDK's answer.
        [Fact]
        public void TopUpListsTheCatalogueAndABuyEndsUnpaid()
        {
            RechargePanel panel = RechargePanel.Open();
            SdkAnswers();
            Transform grid = Child(panel, "Anchor/List/Grid").transform;
            Assert.Equal(3, grid.childCount);
            Assert.Equal("300 Diamonds", Text(grid.GetChild(1), "Coin"));
            Assert.Equal("Price: ¥30", Text(grid.GetChild(1), "Desc"));
            // Opening the screen sends exactly one request for the gift list.
            Assert.Single(m_peer.Got(MessageType.MSG_U2GS_RequestRechargeHasGiftIDList));

            Click(grid.GetChild(1).gameObject);
            Assert.True(Child(grid.GetChild(1), "choose").activeSelf);
            // The flag is raised only around the purchase so the game acts on the SDK's answer. It
            // is lowered again so later tests are not affected.
            RechargeData.dealPayCallback = true;
            Click(Child(panel, "Anchor/buy"));
            SdkAnswers();
            RechargeData.dealPayCallback = false;

            // Each client event carries its event id as the first uint32. Both the attempt and the
            // SDK callback are reported, but no recharge request follows.
            List<uint> events = m_peer.Got(MessageType.MSG_U2GS_RecClientEvent).ConvertAll(r => r.ReadUInt32());
            Assert.Equal(new[] { (uint)TRechargeEvent.TryPay, (uint)TRechargeEvent.SDKPayCallback }, events);
            Assert.Empty(m_peer.Got(MessageType.MSG_U2GS_RequestRecharge));
        }

        // While the server forbids top-ups the screen does not open and says why.
        [Fact]
        public void RechargeForbiddenSwitchRefusesTheScreen()
        {
            m_peer.SendSwitch(1673608u, true);
            Assert.Null(RechargePanel.Open());
            Assert.Null(UIManager.Instance.FindUISceneByType<RechargePanel>());
            Assert.Equal("This function is not open now.", MessageText());
        }

        // The welfare screen's daily top-up page shows the day's tiers; a reached tier is claimed.
        [Fact]
        public void DailyTopUpShowsTiersAndSendsAClaim()
        {
            EnterWorld(30, 3600);
            SendSignIn(m_peer, GameTime.GetCurTime, (0, CheckState.Checked));
            // 100u << 8 is 25600. The screen reads the upper bits as the day's top-up amount (100,
            // as shown in "100/300") and the low byte as claimed tiers, of which none are claimed
            // here.
            Singleton<WelfareManager>.Instance.ChangeRechargeDaily(100u << 8);
            Assert.Equal(WelfareShowType.ShowAndVfx, Entry(WelfareType.RechargeDay).showType);

            WelfarePanel welfare = WelfarePanel.Open();
            Click(Child(welfare, "Anchor/List/Grid/RechargeDay_0"));
            Transform grid = Child(welfare, "Anchor/Pages/RechargeDay/Rewards/List/Grid").transform;
            GameObject tier1 = Child(grid, "1"), tier2 = Child(grid, "2");
            Assert.Equal("60/60", Text(tier1.transform, "LeftInfo/Text"));
            // 100 reaches the 60 tier but not the 300 tier, so tier 1 shows CanGet and tier 2
            // shows NotGet.
            Assert.Equal("100/300", Text(tier2.transform, "LeftInfo/Text"));
            Assert.True(Child(tier1.transform, "LeftInfo/CanGet").activeSelf);
            Assert.True(Child(tier2.transform, "LeftInfo/NotGet").activeSelf);

            Click(Child(tier1.transform, "LeftInfo/CanGet"));
            BinaryReader claim = Assert.Single(m_peer.Got(MessageType.MSG_U2GS_RechargeGettingEvent));
            Assert.Equal(3u, claim.ReadUInt32());
            // The second value of the claim matches the tier that was clicked.
            Assert.Equal(1u, claim.ReadUInt32());

            // Setting the low bit, giving 25601, marks tier 1 as claimed. The tier then shows
            // Geted, and the entry keeps showing but without its effect.
            Singleton<WelfareManager>.Instance.ChangeRechargeDaily((100u << 8) | 1);
            Assert.True(Child(tier1.transform, "LeftInfo/Geted").activeSelf);
            Assert.False(Child(tier1.transform, "LeftInfo/CanGet").activeSelf);
            Assert.Equal(WelfareShowType.ShowNoVfx, Entry(WelfareType.RechargeDay).showType);
        }

        // Sign-in data lights the welfare entries and the main screen's welfare button; at 04:00
        // the daily slot and the next seven-day slot are reset.
        [Fact]
        public void WelfareIndicatorsAndTheFourOClockReset()
        {
            MainPanel main = UIManager.Instance.OpenScene<MainPanel>(MainPanel.Path);
            ulong t0 = Monday(3, 59, 58);
            // This sync moves the client clock to two seconds before 04:00, replacing the
            // constructor's noon time.
            m_peer.Send(MessageType.MSG_GS2U_SyncServerTime, w => w.Write((uint)t0));
            SendSignIn(m_peer, t0, (0, CheckState.UnCheck), (1, CheckState.Checked), (2, CheckState.UnCheck), (3, CheckState.UnCheck));
            Assert.Equal(WelfareShowType.ShowAndVfx, Entry(WelfareType.EveryDay).showType);
            Assert.Equal(WelfareShowType.ShowAndVfx, Entry(WelfareType.SevenDay).showType);
            Assert.True(Child(main, "Anchor/Activity/Welfare/Vfx").activeSelf);

            // This frame still runs before 04:00, so no reset happens and slot 0 stays unchecked.
            EngineLoop.RunFrame();
            WelfareManager mgr = Singleton<WelfareManager>.Instance;
            Assert.Equal((byte)CheckState.UnCheck, mgr.m_checkInInfo[0].m_signState);

            // 04:00:03 is past the reset hour. The next frame resets, and slot 2, which follows
            // the checked slot 1, becomes Check while slot 3 stays UnCheck.
            GameTime.SetCurTime = Monday(4, 0, 3);
            EngineLoop.RunFrame();
            Assert.Equal((byte)CheckState.UnCheck, mgr.m_checkInInfo[0].m_signState);
            Assert.Equal((byte)CheckState.Check, mgr.m_checkInInfo[2].m_signState);
            Assert.Equal((byte)CheckState.UnCheck, mgr.m_checkInInfo[3].m_signState);
            Assert.Equal(WelfareShowType.ShowAndVfx, Entry(WelfareType.EveryDay).showType);

            // The empty-bodied daily sign-in message is enough to mark slot 0 as Checked and to
            // show the confirmation box.
            m_peer.Send(MessageType.MSG_EveryDaySignIn, w => { });
            Assert.Equal((byte)CheckState.Checked, mgr.m_checkInInfo[0].m_signState);
            Assert.Equal("Signed in", MessageText());
        }

        static void SendExchange(ServerPeer peer, uint id, byte exchanged, byte max)
        {
            peer.Send(MessageType.MSG_GS2U_OperateAct_Exchange, w =>
            {
                // Fields are written in this order: the id, a fixed byte, the count already
                // exchanged, and the maximum. The screen shows the maximum minus the exchanged
                // count as "Exchanges left".
                w.Write(id); w.Write((byte)1); w.Write(exchanged); w.Write(max);
                w.Write((ushort)10003); w.Write((ushort)1);
                // The window runs from 00:00 to 23:00 on the fixed Monday, so the activity is live
                // at the noon start time.
                w.Write((uint)Monday(0, 0, 0)); w.Write((uint)Monday(23, 0, 0));
                MessageSerializer.Write_String(w, "Stone swap");
                MessageSerializer.Write_String(w, "Swap");
                MessageSerializer.Write_String(w, "Two soul stones for a refining stone");
                // The single requirement asks for two of item 10001.
                MessageSerializer.WriteList_OperateActExchangeRequire(w, new List<OperateActExchangeRequire> { new OperateActExchangeRequire { m_itemID = 10001, m_itemNum = 2 } });
            });
        }

        // An exchange activity shows on the welfare screen; exchanging sends the request and the
        // server's ack takes one from the count left.
        [Fact]
        public void ExchangeIsMadeAndItsCountDrops()
        {
            SendExchange(m_peer, 5, 0, 3);
            Assert.Equal(WelfareShowType.ShowAndVfx, Entry(WelfareType.OperatorActivity, 5).showType);

            WelfarePanel welfare = WelfarePanel.Open();
            Click(Child(welfare, "Anchor/List/Grid/OperatorActivity_5"));
            OperatorActivity page = Child(welfare, "Anchor/Pages/OperatorActivity").GetComponent<OperatorActivity>();
            Assert.Equal(5, page.id);
            Assert.Equal("Exchanges left: 3", Text(page, "Cur"));
            // The requirement count is drawn in red. Nothing in this test gives the player item
            // 10001.
            Assert.Equal(Color.red, Child(page, "List/Grid/10001").GetComponent<GoodGrid>().transform.Find("Num").GetComponent<UILabel>().color);

            Click(Child(page, "Exchange"));
            BinaryReader req = Assert.Single(m_peer.Got(MessageType.MSG_U2GS_OperateExchange));
            Assert.Equal(5u, req.ReadUInt32());
            // The acknowledgement carries the activity id. It raises the exchanged count by one,
            // so 3 - 1 leaves 2.
            m_peer.Send(MessageType.MSG_GS2U_OperateExchangeAck, w => w.Write(5u));
            Assert.Equal("Exchanges left: 2", Text(page, "Cur"));
            Assert.Equal("Exchanged", MessageText());
        }

        // When the server turns the push on, the bought-limit list and the props price list make the
        // push: a bundle bought up to its limit is left out and the rest is shown. Turned off for
        // today with the tick box, the push is not shown again that day.
        [Fact]
        public void DiscountPushIsQueuedShownAndTurnedOffForToday()
        {
            // The stored push setting is cleared so that a "today off" mark from an earlier run
            // cannot hide the push.
            PlayerPrefs.SetString("key_of_push_setting", string.Empty);
            EnterWorld(30, 3600);
            m_peer.SendSwitch(1673631u, true);
            BinaryReader query = Assert.Single(m_peer.Got(MessageType.MSG_U2GS_RequesForeverLimitID));
            // Turning the switch on makes the client ask for its bought-limit list once, with the
            // byte 3.
            Assert.Equal(3, query.ReadByte());

            // Bundle 10001 is reported as bought up to its limit, so its row is left out of the
            // push.
            m_peer.Send(MessageType.MSG_GS2U_RequestForeverLimitIDAck, w => { w.Write((byte)3); MessageSerializer.WriteList_UInt16(w, new List<ushort> { 10001 }); });
            SdkAnswers();
            PreferentialPushPanel push = UIManager.Instance.FindUISceneByType<PreferentialPushPanel>();
            Transform grid = Child(push, "Anchor/List/Grid").transform;
            Assert.Equal(2, grid.childCount);
            Transform row = grid.GetChild(1);
            Assert.True(row.gameObject.activeSelf);
            Assert.Equal("￥ 30", Text(row, "Price/Ori/Tex"));
            Assert.Equal("￥ 6", Text(row, "Price/Cur/Tex"));
            // The current price over the original, 6 / 30, is 0.2, which is shown as "20%".
            Assert.Equal("20%", Text(row, "Price/Off/Tex"));
            Assert.NotNull(Child(row, "Item/Grid_1").GetComponent<GoodGrid>());

            // The tick box is set before closing; the three frames that follow let the close
            // finish. The stored setting then starts with "only_one_".
            Click(Child(push, "Anchor/Choose"));
            Click(Child(push, "Anchor/Close"));
            for (int i = 0; i < 3; ++i)
            {
                EngineLoop.RunFrame();
            }
            Assert.Null(UIManager.Instance.FindUISceneByType<PreferentialPushPanel>());
            Assert.StartsWith("only_one_", PlayerPrefs.GetString("key_of_push_setting"));

            m_peer.SendSwitch(1673631u, true);
            // A second push on the same day, this time with an empty limit list, stays hidden
            // because of the stored setting.
            m_peer.Send(MessageType.MSG_GS2U_RequestForeverLimitIDAck, w => { w.Write((byte)3); MessageSerializer.WriteList_UInt16(w, null); });
            EngineLoop.RunFrame();
            Assert.Null(UIManager.Instance.FindUISceneByType<PreferentialPushPanel>());
            // The setting is cleared again so later tests start without it.
            PlayerPrefs.SetString("key_of_push_setting", string.Empty);
        }

        // The pre-recharge return screen offers the shipped reward item and sends the return.
        [Fact]
        public void RechargeReturnOpensAndSendsTheReturn()
        {
            LocalPlayer lp = EnterWorld(30, 3600);
            // The 600 pre-recharge diamonds appear in the screen text together with the player
            // name set in EnterWorld.
            lp.props.SetBaseProp(RolebaseAttribute.PriProp_PreRecharge, 600);
            RechargeReturnPanel panel = RechargeReturnPanel.Open();
            Assert.Equal("You topped up 600 diamonds before the launch, Ayla. Take them back now!", Text(panel, "Anchor/Text"));
            Assert.Equal("Top-up gift", Text(panel, "Anchor/Extra/Pos/GoodsNode(Clone)/Name"));

            Click(Child(panel, "Anchor/Return"));
            BinaryReader ret = Assert.Single(m_peer.Got(MessageType.MSG_U2GS_RechargeGettingEvent));
            Assert.Equal(10u, ret.ReadUInt32());
            // The return is sent as two uint32 values, both 10, and the screen closes after
            // sending.
            Assert.Equal(10u, ret.ReadUInt32());
            Assert.Null(UIManager.Instance.FindUISceneByType<RechargeReturnPanel>());
        }

        internal static List<string> Tabs(RechargeActivityPanel hub)
        {
            List<string> tabs = new List<string>();
            // Hidden tabs are skipped, so the result lists only the tabs a player can see, in grid
            // order.
            foreach (Transform item in Child(hub, "Anchor/Activities/List/Grid").transform)
            {
                if (item.gameObject.activeSelf)
                {
                    tabs.Add(Text(item, "Val"));
                }
            }
            return tabs;
        }

        // The activity hub lists its pages and the server's campaigns as tabs; an ended campaign's
        // page goes, and the new-player pages go once seven days have passed since the role was made.
        [Fact]
        public void ActivityHubOpensWithItsTabsAndHidesNewPlayerPagesAfterSevenDays()
        {
            // A role made one day ago is still inside the seven-day window, so the new-player tabs
            // are shown.
            EnterWorld(30, 86400);
            RechargeActivityPanel hub = RechargeActivityPanel.Open();
            List<BinaryReader> asked = m_peer.Got(MessageType.MSG_U2GS_RequestOPActivityConfList);
            // Opening the hub sends three config-list requests, with the bytes 1, 2 and 3 in that
            // order.
            Assert.Equal(new byte[] { 1, 2, 3 }, asked.ConvertAll(r => r.ReadByte()));
            m_peer.Send(MessageType.MSG_GS2U_RequestChargeOrUseListAck, w =>
            {
                w.Write((byte)2);
                MessageSerializer.Write_String(w, "Spend and win");
                MessageSerializer.Write_String(w, "Spend diamonds for gifts");
                // The campaign started 60 seconds ago and ends one day from now. It has one rule,
                // at 300 diamonds.
                w.Write((uint)GameTime.GetCurTime - 60); w.Write((uint)GameTime.GetCurTime + 86400); w.Write(500u);
                MessageSerializer.WriteList_ChargeOrUseRuleInfo(w, new List<ChargeOrUseRuleInfo> { new ChargeOrUseRuleInfo { m_ruleID = 1, m_diamon = 300 } });
            });
            // One frame is enough for the campaign's tab to join the list after the built-in
            // pages.
            EngineLoop.RunFrame();
            Assert.Equal(new[] { "Suggested", "First top-up", "Cumulative top-up", "Privilege card", "Spend and win" }, Tabs(hub));
            Assert.True(Child(hub, "Anchor/Pages/Suggest").activeSelf);

            // The fifth tab, index 4, is the campaign. Its click target is the "Bg" child.
            Click(Child(hub, "Anchor/Activities/List/Grid").transform.GetChild(4).Find("Bg").gameObject);
            Assert.Equal("Spend and win", Text(hub, "Anchor/Pages/OptActivity(Clone)/Name"));

            // The open campaign ends: its page goes and the hub falls back to cumulative top-up.
            GameTime.SetCurTime = GameTime.GetCurTime + 2 * 86400;
            // Ninety frames run after the clock jumps two days ahead, past the campaign's end.
            EngineLoop.Run(90);
            Assert.Null(hub.transform.Find("Anchor/Pages/OptActivity(Clone)"));
            Assert.True(Child(hub, "Anchor/Pages/CumulativeCharge").activeSelf);
            RechargeActivityPanel.Close();
            // The frame after closing lets the hub close fully before it is reopened.
            EngineLoop.RunFrame();

            // An eight-day-old role loses "Suggested" and "First top-up". The ended campaign does
            // not return either, so only two tabs remain.
            EnterWorld(30, 8 * 86400);
            hub = RechargeActivityPanel.Open();
            EngineLoop.RunFrame();
            Assert.Equal(new[] { "Cumulative top-up", "Privilege card" }, Tabs(hub));
            Assert.True(Child(hub, "Anchor/Pages/CumulativeCharge").activeSelf);
        }

        // How welfare entries show: offline experience hides without minutes, the level gifts follow
        // the server's claimed level against the player's level, and the list puts lit entries first.
        [Fact]
        public void WelfareShowStates()
        {
            LocalPlayer lp = EnterWorld(25, 3600);
            // The message carries zero minutes and five zero values, so the offline-experience
            // entry is hidden.
            m_peer.Send(MessageType.MSG_GS2U_SendLeavedExp, w => { w.Write((ushort)0); for (int i = 0; i < 5; ++i) w.Write(0u); });
            Assert.Equal(WelfareShowType.NoShow, Entry(WelfareType.LeavedExp).showType);

            // Slot 8 is sent as UnCheckTwo, and with it the mobile-bind entry shows lit.
            SendSignIn(m_peer, GameTime.GetCurTime, (0, CheckState.Checked), (8, CheckState.UnCheckTwo));
            Assert.Equal(WelfareShowType.NoShow, Entry(WelfareType.GrowGift).showType);
            Assert.Equal(WelfareShowType.ShowAndVfx, Entry(WelfareType.MobileBind).showType);

            m_peer.SendSwitch(1673630u, true);
            // The value is (1 << 16) | 20, which is 65556. Until this switch and variant arrive,
            // the growth gift stays hidden.
            m_peer.Send(MessageType.MSG_GS2U_VariantInfo, w => MessageSerializer.WriteList_VariantInfo(w, new List<VariantInfo> { new VariantInfo { m_index = 25014, m_value = (1u << 16) | 20 } }));
            Singleton<WelfareManager>.Instance.ChangeDailyInfo(WelfareType.GrowGift);
            Assert.Equal(WelfareShowType.GrayShow, Entry(WelfareType.GrowGift).showType);
            // Raising the player's level from 25 to 30 turns the growth gift from gray to lit
            // without any new server message.
            lp.props.SetBaseProp(RolebaseAttribute.Level, 30);
            Assert.Equal(WelfareShowType.ShowAndVfx, Entry(WelfareType.GrowGift).showType);

            List<WelfareInfo> list = Singleton<WelfareManager>.Instance.m_dailyInfo;
            // Lit entries sort to the front, and the hidden offline-experience entry sorts last.
            Assert.Equal(new[] { WelfareType.GrowGift, WelfareType.MobileBind }, list.GetRange(0, 2).ConvertAll(o => o.type));
            Assert.Equal(WelfareType.LeavedExp, list[list.Count - 1].type);
        }
    }

    // The welfare, promotion and activity screens in the world, from the program's start against
    // the GameServer stand-in.
    [Collection("Lua")]
    public class RechargeWelfareWorldTests : GameServerTests
    {
        static MainPanel EnterWorld(string account)
        {
            // Each test boots with its own account name.
            Boot(account);
            Assert.True(RunUntil(() => LoginLogic.getCurrentGameStateID == GameStateId.World));
            // Boxes raised during login must be gone before the main screen is looked up. The
            // result can be null, which the callers check.
            Assert.True(RunUntil(() => UIManager.Instance.FindUISceneByType<MessageBoxPanel>() == null));
            return UIManager.Instance.FindUISceneByType<MainPanel>();
        }

        // Frames run until the message box shows the text; the boxes before it are closed.
        static bool WaitForMessage(string text)
        {
            return RunUntil(() =>
            {
                MessageBoxPanel box = UIManager.Instance.FindUISceneByType<MessageBoxPanel>();
                if (box != null && RechargeWelfareTests.MessageText() != text)
                {
                    // Any box with other text is dismissed with OK, so a queued box cannot hide
                    // the one being waited for.
                    RechargeWelfareTests.Click(box.GetChild("Anchor/Offset/Buttons/OK"));
                }
                return box != null && RechargeWelfareTests.MessageText() == text;
            });
        }

        // The world opens its main screen; the server's sign-in data lights the welfare button,
        // which opens the welfare screen.
        [Fact]
        public void WorldShowsTheMainScreenWhoseLitWelfareButtonOpensWelfare()
        {
            MainPanel main = EnterWorld("dawn");
            Assert.NotNull(main);
            // The light comes on only once the server's sign-in data has arrived, so this waits on
            // frames rather than checking once.
            Assert.True(RunUntil(() => RechargeWelfareTests.Child(main, "Anchor/Activity/Welfare/Vfx").activeSelf));
            RechargeWelfareTests.Click(RechargeWelfareTests.Child(main, "Anchor/Activity/Welfare"));
            Assert.NotNull(UIManager.Instance.FindUISceneByType<WelfarePanel>());
        }

        // The daily sign-in button signs in and a second sign-in is refused by the server; the
        // seven-day button signs the first day, whose mark turns to signed.
        [Fact]
        public void DailyAndSevenDaySignInAreMadeFromTheirButtons()
        {
            EnterWorld("sigrun");
            WelfareManager mgr = Singleton<WelfareManager>.Instance;
            // Slot 1 being filled shows that the server's sign-in data has arrived before the
            // screen opens.
            Assert.True(RunUntil(() => mgr.m_checkInInfo[1] != null));
            WelfarePanel welfare = WelfarePanel.Open();
            RechargeWelfareTests.Click(RechargeWelfareTests.Child(welfare, "Anchor/List/Grid/EveryDay_0"));
            GameObject signIn = RechargeWelfareTests.Child(welfare, "Anchor/Pages/EveryDay/SignIn");
            RechargeWelfareTests.Click(signIn);
            Assert.True(RunUntil(() => mgr.m_checkInInfo[0].m_signState == (byte)CheckState.Checked));
            RechargeWelfareTests.Click(signIn);
            // The expected text is taken from the client's own error table for the already-signed
            // code, not written as a literal.
            Assert.True(WaitForMessage(GameLogic.ErrorDesc.GetText((uint)pbc.ErrorCode.SignIn_Have_Signed, null)));

            RechargeWelfareTests.Click(RechargeWelfareTests.Child(welfare, "Anchor/List/Grid/SevenDay_0"));
            Assert.True(RechargeWelfareTests.Child(welfare, "Anchor/Pages/SevenDay/Day1/UnCheck").activeSelf);
            RechargeWelfareTests.Click(RechargeWelfareTests.Child(welfare, "Anchor/Pages/SevenDay/SignIn"));
            Assert.True(RunUntil(() => RechargeWelfareTests.Child(welfare, "Anchor/Pages/SevenDay/Day1/Checked").activeSelf));
        }

        // The promotion popup opens over the world; once "don't show again" is checked it stays
        // closed at the next world entry. The main screen goes with the world.
        [Fact]
        public void PromotionPopupOpensOnWorldEntryUntilDontShowAgainIsChecked()
        {
            // The preference is reset to 0 so the popup shows on this world entry.
            PlayerPrefs.SetInt(GamePlayerSettings.Player_enterWorld_Promotion.ToString(), 0);
            EnterWorld("crier");
            PromotionPanel popup = UIManager.Instance.FindUISceneByType<PromotionPanel>();
            // One frame runs before the popup's label is read.
            EngineLoop.RunFrame();
            Assert.Equal("Don't show this again", RechargeWelfareTests.Text(popup, "CenterAnchor/Buttons/Promition_CheckBox/Detail/Label_Font"));
            UIToggle dontShow = RechargeWelfareTests.Child(popup, "CenterAnchor/Buttons/Promition_CheckBox/Switch").GetComponent<UIToggle>();
            Assert.False(dontShow.value);
            RechargeWelfareTests.Click(dontShow.gameObject);
            // Ticking the box saves 1 straight away, before the popup closes.
            Assert.Equal(1, PlayerSetting.GetPlayerSettings_int(GamePlayerSettings.Player_enterWorld_Promotion));
            RechargeWelfareTests.Click(RechargeWelfareTests.Child(popup, "CenterAnchor/Buttons/Close_Button"));

            LoginLogic.QuitToStartGame(null, true);
            // Waiting for the main screen to go confirms that the quit has left the world before
            // re-entry is awaited.
            Assert.True(RunUntil(() => UIManager.Instance.FindUISceneByType<MainPanel>() == null));
            Assert.True(RunUntil(() => LoginLogic.getCurrentGameStateID == GameStateId.World));
            Assert.NotNull(UIManager.Instance.FindUISceneByType<MainPanel>());
            Assert.Null(UIManager.Instance.FindUISceneByType<PromotionPanel>());
            // The preference is reset so later runs see the popup again.
            PlayerPrefs.SetInt(GamePlayerSettings.Player_enterWorld_Promotion.ToString(), 0);
        }

        // A player made seconds ago sees the new-player pages; the server's campaign lists its
        // rules, and a claim of a rule the player has not reached is refused.
        [Fact]
        public void CampaignPageListsItsRulesAndRefusesAClaimNotReached()
        {
            EnterWorld("claimer");
            LocalPlayer lp = WorldState.activeScene.GetLocalPlayer();
            Assert.True(RunUntil(() => lp.props.GetBaseProp<int>(RolebaseAttribute.PriProp_RoleCreateTime) != 0));
            int created = lp.props.GetBaseProp<int>(RolebaseAttribute.PriProp_RoleCreateTime);
            // Waiting until the clock passes the creation time means the role is seconds old, well
            // inside the seven-day window.
            Assert.True(RunUntil(() => (int)GameTime.GetCurTime > created));
            RechargeActivityPanel hub = RechargeActivityPanel.Open();
            string[] tabs = { "Suggested", "First top-up", "Cumulative top-up", "Privilege card", "Spend and win" };
            // Waits until all five tabs exist, because the campaign tab arrives from the server.
            Assert.True(RunUntil(() => RechargeWelfareTests.Tabs(hub).Count == tabs.Length));
            Assert.Equal(tabs, RechargeWelfareTests.Tabs(hub));

            Transform grid = RechargeWelfareTests.Child(hub, "Anchor/Activities/List/Grid").transform;
            RechargeWelfareTests.Click(grid.GetChild(4).Find("Bg").gameObject);
            Transform rules = RechargeWelfareTests.Child(hub, "Anchor/Pages/OptActivity(Clone)/Rules/Grid").transform;
            Assert.Equal("300 Diamonds", RechargeWelfareTests.Text(rules.Find("1"), "Cond"));
            Assert.Equal("1000 Diamonds", RechargeWelfareTests.Text(rules.Find("2"), "Cond"));
            // Claiming the 300-diamond rule before reaching it is refused by the server with a
            // message box.
            RechargeWelfareTests.Click(RechargeWelfareTests.Child(rules.Find("1"), "Get"));
            Assert.True(WaitForMessage("Could not take the reward"));
        }
    }
}
