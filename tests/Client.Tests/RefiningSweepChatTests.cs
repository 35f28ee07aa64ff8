/*
 * Drives the client's refining, dungeon sweep, chat, insert and profile screens end to end. Each
 * test starts a ServerPeer that answers requests with frames built by Frame, or pushes frames
 * itself. RunUntil then pumps engine frames and the network until the UI reaches an expected
 * state. Clicks go straight to widgets through UICamera.Notify, and results are read from UILabel
 * text by child path. The first class builds the managers and a local player in its constructor
 * and tears them down in Dispose. The second class boots into the world through its
 * GameServerTests base, whose RunUntil returns a bool that is asserted.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Common;
using Daily;
using Goods;
using Network;
using Network.Messages;
using UnityEngine;
using Xunit;

namespace ClientTests
{
    /// <summary>
    /// xUnit never runs classes that share a collection name in parallel. That matters because
    /// every test here works on the same static Singleton instances, UIManager and LPersistentData.
    /// </summary>
    [Collection("Lua")]
    public class RefiningSweepChatTests : IDisposable
    {
        // The managers these screens read listening, each once (a world of an earlier test
        // stopped), a fresh UI and a local player of career 1, level 50 with 1000 gold.
        public RefiningSweepChatTests()
        {
            // PanelLogicManager is uninitialized first. Only then are the managers these screens
            // read started again.
            Singleton<PanelLogicManager>.Instance.Uninitialize();
            Singleton<BackpackInfoManager>.Instance.Initialize();
            Singleton<DailyManager>.Instance.Initialize();
            Singleton<EquipRefiningManager>.Instance.Initialize();
            Singleton<LookInfoRPAttribute>.Instance.Initialize();
            // The engine loop is reset before UIManager.Initialize, so the new UI is built on a
            // fresh loop.
            EngineLoop.Reset();
            UIManager.Instance.Initialize();
            // The singletons outlive each test instance, so Reset after Initialize clears bag,
            // daily and refining data left by an earlier test.
            Singleton<BackpackInfoManager>.Instance.Reset();
            Singleton<DailyManager>.Instance.Reset();
            Singleton<EquipRefiningManager>.Instance.Reset();
            // The props component must exist before the SetProp calls below, since SetProp writes
            // into it.
            PelnoTra.LPersistentData.props = new PelnoTra.RolePropertyComponent(null);
            SetProp(RolebaseAttribute.Career, 1);
            SetProp(RolebaseAttribute.Level, 50);
            SetProp(RolebaseAttribute.Gold, 1000);
        }

        /// <summary>
        /// Uninitializes, in reverse order, the four managers the constructor initialized.
        /// </summary>
        public void Dispose()
        {
            Singleton<LookInfoRPAttribute>.Instance.Uninitialize();
            Singleton<EquipRefiningManager>.Instance.Uninitialize();
            Singleton<DailyManager>.Instance.Uninitialize();
            Singleton<BackpackInfoManager>.Instance.Uninitialize();
        }

        static void SetProp(RolebaseAttribute type, int value)
        {
            PelnoTra.LPersistentData.props.SetBaseProp(type, value);
        }

        /// <summary>
        /// The body lambda writes the payload into a memory stream. SocketClient.Pack then wraps
        /// those bytes with the message id into one frame that ServerPeer can deliver.
        /// </summary>
        static byte[] Frame(MessageType id, Action<BinaryWriter> body)
        {
            MemoryStream stream = new MemoryStream();
            body(new BinaryWriter(stream));
            return SocketClient.Pack(id, stream.ToArray());
        }

        // Bag, worn gear (8), equipment bag and gem bag with these slot counts.
        static byte[] Slots(byte bag, byte equipBag, byte gemBag)
        {
            // Tests wait on GetBackpackLaveNumByType for the gem bag to know this frame has
            // landed: with an empty gem bag, Slots(10, 10, 10) gives 10.
            return Frame(MessageType.MSG_GS2U_InitSlot, w => MessageSerializer.WriteList_BagSlot(w, new List<BagSlot>
            {
                new BagSlot { m_max = bag }, new BagSlot { m_max = 8 }, new BagSlot { m_max = equipBag }, new BagSlot { m_max = gemBag },
            }));
        }

        static byte[] Bag(uint itemId, ushort count)
        {
            return Frame(MessageType.MSG_GS2U_InitItem, w =>
            {
                MessageSerializer.Write_Byte(w, (byte)ContainerType.Item_Location_Bag);
                // Each item gets a unique id of 500 plus its item id, so 10003 gets 10503. The
                // whole count goes into a single stack.
                MessageSerializer.WriteList_NormalItemInfo(w, new List<NormalItemInfo> { new NormalItemInfo { m_itemID = itemId, m_itemUID = 500 + itemId, m_itemSum = count } });
            });
        }

        static byte[] MapEntries(int mapId, uint count)
        {
            // The count is entries already used, not entries left. In the sweep test a count of 1
            // turns RestTimes from 3 to 2, and in the refusal test a count of 3 leaves none.
            return Frame(MessageType.MSG_GS2U_SendPlayerDailyCountList, w => MessageSerializer.WriteList_PlayerDailyCount(w, new List<PlayerDailyCount>
            {
                new PlayerDailyCount { m_dailyType = DailyManager.MapEnterType, m_dailyID = (uint)mapId, m_dailyValue = count },
            }));
        }

        // Frames run, with the network pumped, until done says so.
        static void RunUntil(Func<bool> done)
        {
            // done is checked before each frame, so a condition that is already true costs no
            // frame. The 5000 ms assert fails the test instead of hanging it.
            Stopwatch clock = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(clock.ElapsedMilliseconds < 5000, "timed out");
                // One engine frame runs, then network traffic is processed. Replies queued by
                // ServerPeer reach the managers before the next check.
                EngineLoop.RunFrame();
                Networker.Instance.Update();
                Thread.Sleep(1);
            }
        }

        internal static void Click(GameObject go)
        {
            // Fires the widget's OnClick handlers directly, with no camera raycast or input
            // involved.
            UICamera.Notify(go, "OnClick", null);
        }

        internal static string Text(UIScene scene, string path)
        {
            return scene.GetChildComponent<UILabel>(path).text;
        }

        // The text of the message box on screen, which is then closed.
        internal static string TakePrompt()
        {
            // Fails if no message box is open. A refusal must have been shown before this is
            // called.
            MessageBoxPanel box = UIManager.Instance.FindUISceneByType<MessageBoxPanel>();
            Assert.NotNull(box);
            string text = Text(box, "Anchor/Offset/InformationText/Text");
            Click(box.GetChild("Anchor/Offset/Buttons/OK"));
            // One frame runs after OK so the box can close before the next lookup or prompt.
            EngineLoop.RunFrame();
            return text;
        }

        // The refining tab shows the weapon slot's cost and stats; Improve refines it to +1; the
        // next level is short of stones, so Improve leads to where the stone comes from.
        [Fact]
        public void RefiningImprovesTheSlotThenJumpsToTheMissingMaterial()
        {
            // Every other request gets no reply. A refine request gets a UInt32 0, the first byte
            // of the request echoed back, and a 1, which the panel then shows as +1.
            using (ServerPeer server = new ServerPeer((id, req) => id != MessageType.MSG_U2GS_EquipRefine ? new byte[0][] : new[]
                {
                    Frame(MessageType.MSG_GS2U_EquipRefineResult, w =>
                    {
                        MessageSerializer.Write_UInt32(w, 0);
                        MessageSerializer.Write_Byte(w, MessageSerializer.Read_Byte(req));
                        MessageSerializer.Write_Byte(w, 1);
                    }),
                }))
            {
                // One stone is pushed and awaited before the panel opens, so the cost reads 1/1.
                server.Push(Bag(10003, 1));
                RunUntil(() => Singleton<BackpackInfoManager>.Instance.GetItemCountInBag(10003) == 1);
                ImprovePanel panel = ImprovePanel.Open();
                // The panel fills its labels on later frames, not inside Open, so the test waits
                // for the name.
                RunUntil(() => Text(panel, "Anchor/EquipRefining/ImproveInfo/Top/Name") != string.Empty);
                string info = "Anchor/EquipRefining/ImproveInfo/";
                Assert.Equal("Weapon refining", Text(panel, info + "Top/Name"));
                Assert.Equal("+0", Text(panel, info + "Top/CurrentLevel"));
                Assert.Equal("1/1", Text(panel, "Anchor/EquipRefining/Cost/MaterialOne/Num"));
                // The first row of the property grid holds the attack bonus at the next level.
                Transform row = panel.GetChild(info + "PropertyInfo/Panel/Grid").transform.GetChild(0);
                Assert.Equal("Attack bonus", row.Find("Name").GetComponent<UILabel>().text);
                Assert.Equal("15", row.Find("AfterValue").GetComponent<UILabel>().text);

                Click(panel.GetChild("Anchor/EquipRefining/ImproveBtn"));
                RunUntil(() => Text(panel, info + "Top/CurrentLevel") == "+1");
                Assert.Equal("+1", Text(panel, "Anchor/EquipRefining/Parts/ScrollView/Grid/0/Level"));
                // The reply did not change the bag, so one stone is still held. The next level
                // needs two.
                Assert.Equal("1/2", Text(panel, "Anchor/EquipRefining/Cost/MaterialOne/Num"));

                // With stones short, no request goes out. The jump panel opens at once, with no
                // RunUntil.
                Click(panel.GetChild("Anchor/EquipRefining/ImproveBtn"));
                ItemJumpPanel jump = UIManager.Instance.FindUISceneByType<ItemJumpPanel>();
                Assert.Equal("Refining stone", Text(jump, "Anchor/Name"));
                // Exactly one refine request was sent, from the first click only.
                Assert.Single(server.requests, MessageType.MSG_U2GS_EquipRefine);
            }
        }

        // One sweep, then sweep-all until the day's three entries are spent.
        [Fact]
        public void SweepOnceThenSweepAllUntilNoEntriesLeft()
        {
            // The handler lambda captures this counter. It is raised before each reply, so
            // successive sweeps report 1, 2 and 3 entries used.
            uint entered = 0;
            // Two frames are sent per sweep, in this order: the updated entry count for the map id
            // read from the request, then the ack.
            using (ServerPeer server = new ServerPeer((id, req) => id != MessageType.MSG_U2GS_RequestAutoDeal ? new byte[0][] : new[]
                {
                    MapEntries(MessageSerializer.Read_UInt16(req), ++entered),
                    Frame(MessageType.MSG_GS2U_RequestAutoDealAck, w =>
                    {
                        // The ack reads: success, map 2001, 100 gold, 200 exp and one drop of item
                        // 10001 times two. The panel shows these in its batch row.
                        MessageSerializer.Write_Boolean(w, true);
                        MessageSerializer.Write_UInt16(w, 2001);
                        MessageSerializer.WriteList_CoinData(w, new List<CoinData> { new CoinData { m_coinType = (byte)WealthType.Gold, m_value = 100 } });
                        MessageSerializer.Write_UInt64(w, 200);
                        MessageSerializer.WriteList_CopyMapDropItem(w, new List<CopyMapDropItem> { new CopyMapDropItem { m_itemUID = 7, m_itemID = 10001, m_number = 2 } });
                    }),
                }))
            {
                // Slot counts must arrive before any sweep, since sweeping checks free slots in
                // each bag.
                server.Push(Slots(10, 10, 10));
                RunUntil(() => Singleton<BackpackInfoManager>.Instance.GetBackpackLaveNumByType(ContainerType.Item_Location_Gem_Bag) == 10);
                // Open returns the panel only when every gate passes. The refusal test shows it
                // returns null otherwise.
                CopyClearPanel panel = CopyClearPanel.Open(Database.Mapsetting.Get(2001));
                Assert.Equal("Dragon cave", Text(panel, "Anchor/Offset/Title"));
                // Three entries with none used yet. Cost is 500 gold.
                Assert.Equal("3", Text(panel, "Anchor/Offset/Prompt/TimesDesc/RestTimes"));
                Assert.Equal("500", Text(panel, "Anchor/Offset/Prompt/TimesDesc/CostGold"));

                Click(panel.GetChild("Anchor/Offset/ClearOne"));
                RunUntil(() => Text(panel, "Anchor/Offset/Prompt/TimesDesc/RestTimes") == "2");
                // The row at index 1 of DropItem holds the sweep's rewards: 200 exp, a gold icon
                // and item 10001.
                Transform batch = panel.GetChild("Anchor/Offset/Items/DropItem").transform.GetChild(1);
                Assert.Equal("200", batch.Find("Exp").GetComponent<UILabel>().text);
                Assert.NotNull(batch.Find("Items/Gold"));
                Assert.NotNull(batch.Find("Items/10001"));

                Click(panel.GetChild("Anchor/Offset/ClearAll"));
                // The label turns to Stop as soon as the click lands, before any reply.
                Assert.Equal("Stop", Text(panel, "Anchor/Offset/ClearAll"));
                // Sweep-all keeps requesting after each reply until the count hits 3. Then it
                // shows the prompt.
                RunUntil(() => UIManager.Instance.FindUISceneByType<MessageBoxPanel>() != null);
                Assert.Equal("No entries left today.", TakePrompt());
                Assert.Equal("0", Text(panel, "Anchor/Offset/Prompt/TimesDesc/RestTimes"));
                Assert.Equal("Sweep all", Text(panel, "Anchor/Offset/ClearAll"));
                // Three requests in total: one from ClearOne and two from sweep-all. No fourth is
                // sent once entries run out.
                Assert.Equal(3, server.requests.FindAll(id => id == MessageType.MSG_U2GS_RequestAutoDeal).Count);
            }
        }

        // Each gate refuses with its prompt and sends nothing: the level (the global minimum, then
        // the map's entry level plus sweep_level), entries left, gold, then free slots per bag.
        [Fact]
        public void SweepRefusals()
        {
            // The server never replies. Every outcome here must come from checks on the client.
            using (ServerPeer server = new ServerPeer((id, req) => new byte[0][]))
            {
                // Level 30 fails the global minimum of 35, so Open returns null and shows the
                // prompt.
                SetProp(RolebaseAttribute.Level, 30);
                Assert.Null(CopyClearPanel.Open(Database.Mapsetting.Get(2001)));
                Assert.Equal("Sweeping needs level 35", TakePrompt());
                // Level 40 passes 35 but not map 2002's required 48.
                SetProp(RolebaseAttribute.Level, 40);
                Assert.Null(CopyClearPanel.Open(Database.Mapsetting.Get(2002)));
                Assert.Equal("Sweeping needs level 48", TakePrompt());

                // From here on the level passes. Map 2001 has all three entries used, and the
                // equipment bag has only 4 slots.
                SetProp(RolebaseAttribute.Level, 50);
                server.Push(MapEntries(2001, 3));
                server.Push(Slots(10, 4, 10));
                RunUntil(() => Singleton<DailyManager>.Instance.GetMapEnterCount(2001) == 3);
                // Opening still succeeds. The entry gate is checked on the sweep click, not in
                // Open.
                CopyClearPanel panel = CopyClearPanel.Open(Database.Mapsetting.Get(2001));
                Click(panel.GetChild("Anchor/Offset/ClearOne"));
                Assert.Equal("No entries left today.", TakePrompt());

                CopyClearPanel.Open(Database.Mapsetting.Get(2002));
                // 799 is one short. The next step's 800 passes the gold gate and reaches the bag
                // check.
                SetProp(RolebaseAttribute.Gold, 799);
                Click(panel.GetChild("Anchor/Offset/ClearOne"));
                Assert.Equal("Not enough gold.", TakePrompt());

                SetProp(RolebaseAttribute.Gold, 800);
                Click(panel.GetChild("Anchor/Offset/ClearOne"));
                // 4 free equipment slots fail the 5-slot minimum.
                Assert.Equal("Your equipment bag needs at least 5 free slots.", TakePrompt());
                // The equipment bag now passes, and the gem bag, with 4 slots, becomes the failing
                // gate.
                server.Push(Slots(10, 10, 4));
                RunUntil(() => Singleton<BackpackInfoManager>.Instance.GetBackpackLaveNumByType(ContainerType.Item_Location_Gem_Bag) == 4);
                Click(panel.GetChild("Anchor/Offset/ClearOne"));
                Assert.Equal("Your gem bag needs at least 5 free slots.", TakePrompt());
                // One more frame lets any queued send go out before the test checks that none did.
                EngineLoop.RunFrame();
                Assert.DoesNotContain(MessageType.MSG_U2GS_RequestAutoDeal, server.requests);
            }
        }

        // The picker lists the sent messages newest first; a click hands the chosen one back.
        [Fact]
        public void ChatHistoryPickerReturnsTheChosenMessage()
        {
            // GetHistory returns the list the panels themselves read. Clearing it drops lines left
            // by other tests.
            List<List<CNode>> history = ChatPanel.GetHistory();
            history.Clear();
            // One message made of two nodes. The picker joins them into one label, "Team up?".
            history.Add(new List<CNode> { new CNode("Team "), new CNode("up?") });
            history.Add(new List<CNode> { new CNode("Thanks!") });
            List<CNode> chosen = null;
            HistoryPanel panel = HistoryPanel.Open(msg => chosen = msg, null);
            // The grid is filled on a frame after Open.
            EngineLoop.RunFrame();

            Transform grid = panel.GetChild("Anchor/List/Grid").transform;
            // The top row is named after history index 1, the newer message, so the list shows
            // newest first.
            Assert.Equal("history_1", grid.GetChild(0).name);
            Assert.Equal("Team up?", grid.GetChild(1).Find("text").GetComponent<UILabel>().text);
            Click(grid.GetChild(1).gameObject);
            // The callback gets the very list stored in the history, not a copy.
            Assert.Same(history[0], chosen);
            // The picker closes itself after a pick.
            Assert.Null(UIManager.Instance.FindUISceneByType<HistoryPanel>());
        }

        // The chat screen sends each line typed (an empty one sends nothing) and keeps it for the
        // history picker, whose pick goes back into the input.
        [Fact]
        public void ChatSendsTypedLinesAndThePickedOneGoesBackIntoTheInput()
        {
            // No handler is given: this test only inspects what the client sends.
            using (ServerPeer server = new ServerPeer())
            {
                ChatPanel.GetHistory().Clear();
                ChatPanel chat = ChatPanel.Open();
                UIInput input = chat.GetChildComponent<UIInput>("Anchor/Input");
                // The whitespace-only line counts as empty. It is neither sent nor kept in the
                // history.
                foreach (string line in new[] { "Hello all", " ", "Bye" })
                {
                    input.value = line;
                    Click(chat.GetChild("Anchor/Send"));
                }
                // Got yields one reader per ChatInfo request. Each reader skips a signed byte, a
                // UInt64 and a string to reach the typed text.
                Assert.Equal(new[] { "Hello all", "Bye" }, server.Got(MessageType.MSG_U2GS_ChatInfo).ConvertAll(req =>
                {
                    MessageSerializer.Read_SByte(req);
                    MessageSerializer.Read_UInt64(req);
                    MessageSerializer.Read_String(req);
                    return MessageSerializer.Read_String(req);
                }));

                Click(chat.GetChild("Anchor/History"));
                HistoryPanel history = UIManager.Instance.FindUISceneByType<HistoryPanel>();
                EngineLoop.RunFrame();
                Transform grid = history.GetChild("Anchor/List/Grid").transform;
                // Two rows only, since the blank line was not kept.
                Assert.Equal(2, grid.childCount);
                // Row names carry the history index, so history_0 is the first line sent.
                Click(grid.Find("history_0").gameObject);
                Assert.Equal("Hello all", input.value);
            }
        }

        // A face, a phrase and a bag item picked on the chat's insert panel go into the input.
        [Fact]
        public void InsertPanelPutsFacesPhrasesAndGoodsIntoTheChatInput()
        {
            using (ServerPeer server = new ServerPeer((id, req) => new byte[0][]))
            {
                // The bag item is pushed and awaited before the chat opens, so the items grid's
                // first cell holds it.
                server.Push(Bag(10002, 3));
                RunUntil(() => Singleton<BackpackInfoManager>.Instance.GetItemCountInBag(10002) == 3);
                ChatPanel chat = ChatPanel.Open();
                InsertPanel insert = chat.GetChildComponent<InsertPanel>("Anchor/InsertPanel");
                // The insert panel fills its grids on a later frame.
                EngineLoop.RunFrame();

                // The face's click adds its code, "#l01", to the input.
                Click(insert.transform.Find("Anchor/FaceLoopFrames/Child/l01_0").gameObject);
                Transform phrases = insert.transform.Find("Anchor/CommonPanel/Child");
                Assert.Equal(3, phrases.childCount);
                Click(phrases.Find("001").gameObject);
                Transform cells = insert.transform.Find("Anchor/ItemsPanel/Child");
                // The items grid shows 24 cells even though the bag holds one item.
                Assert.Equal(24, cells.childCount);
                Click(cells.GetChild(0).gameObject);
                // Each pick is appended in click order: face code, phrase, then the item name in
                // brackets.
                Assert.Equal("#l01Team up?[Skill book]", chat.GetChildComponent<UIInput>("Anchor/Input").value);
            }
        }

        // Looking at a player asks the server for the profile; the reply fills the profile screen.
        [Fact]
        public void ProfileShowsTheLookedUpPlayer()
        {
            // Fields are written in the exact order the client reads them. The role id from the
            // request is echoed first, and the screen later shows level 45, guild "Dragons" and
            // the praise count 9.
            using (ServerPeer server = new ServerPeer((id, req) => id != MessageType.MSG_U2GS_LookRPInfo_Request ? new byte[0][] : new[]
                {
                    Frame(MessageType.MSG_GS2U_LookRPInfo_Result, w =>
                    {
                        MessageSerializer.Write_UInt64(w, MessageSerializer.Read_UInt64(req));
                        MessageSerializer.Write_Byte(w, 2);
                        MessageSerializer.Write_Byte(w, 45);
                        MessageSerializer.Write_UInt32(w, 12345);
                        MessageSerializer.Write_Byte(w, 0);
                        MessageSerializer.Write_Byte(w, 0);
                        MessageSerializer.Write_String(w, "Dragons");
                        MessageSerializer.Write_Byte(w, 3);
                        MessageSerializer.Write_Int16(w, 4);
                        MessageSerializer.Write_Int32(w, 0);
                        MessageSerializer.Write_Int32(w, 0);
                        for (int i = 0; i < 7; i++)
                        {
                            w.Write((short)0);
                        }
                        MessageSerializer.Write_LookPetInfo(w, new LookPetInfo());
                        w.Write((short)0);
                        w.Write((short)0);
                        MessageSerializer.Write_PlayerPersonalityInfo(w, new PlayerPersonalityInfo { m_praiseNum = 9 });
                    }),
                }))
            {
                // The reply carries no player name. The "Alice" shown on the screen comes from
                // this call's argument.
                Singleton<LookInfoRPAttribute>.Instance.LookRPInfoByCode(42, "Alice");
                RunUntil(() => UIManager.Instance.FindUISceneByType<RPAttribute>() != null);
                RPAttribute panel = UIManager.Instance.FindUISceneByType<RPAttribute>();
                Assert.Equal("Alice", Text(panel, "Anchor/Name"));
                Assert.Equal("45", Text(panel, "Anchor/Level"));
                Assert.Equal("Dragons", Text(panel, "Anchor/Guild"));
                Assert.Equal("9", Text(panel, "Anchor/Praise"));
            }
        }
    }

    // Refining and another player's profile in the world, from the boot against the GameServer
    // stand-in.
    [Collection("Lua")]
    public class RefiningProfileWorldTests : GameServerTests
    {
        /// <summary>
        /// True only once the login state is World and the loaded base info names this account.
        /// </summary>
        static bool InWorldAs(string account)
        {
            return LoginLogic.getCurrentGameStateID == GameStateId.World && SceneLoadingState.playerBaseInfo.m_baseInfo.m_name == account;
        }

        static string Text(UIScene scene, string path)
        {
            return RefiningSweepChatTests.Text(scene, path);
        }

        // The weapon goes +1, +2, +3 for the stones each level takes, all seven of the bag; at the
        // table's top the server refuses with its message, and the next slot, with no stone left,
        // leads to where the stone comes from.
        [Fact]
        public void RefiningTakesStonesUpToTheTopThenJumpsToTheMissingStone()
        {
            // Boot from the base class logs in with the given account name.
            Boot("smith");
            Assert.True(RunUntil(() => InWorldAs("smith")));
            BackpackInfoManager bag = Singleton<BackpackInfoManager>.Instance;
            // The game server gives this player seven stones. The panel is opened only after they
            // are counted.
            Assert.True(RunUntil(() => bag.GetItemCountInBag(10003) == 7));
            ImprovePanel panel = ImprovePanel.Open();
            string level = "Anchor/EquipRefining/ImproveInfo/Top/CurrentLevel";
            Assert.True(RunUntil(() => Text(panel, level) == "+0"));
            GameObject improve = panel.GetChild("Anchor/EquipRefining/ImproveBtn");
            // Each click must show its level before the next one. At the table's top the label
            // reads MAX instead of +3.
            foreach (string next in new[] { "+1", "+2", "MAX" })
            {
                RefiningSweepChatTests.Click(improve);
                Assert.True(RunUntil(() => Text(panel, level) == next));
            }
            // The three levels used up all seven stones.
            Assert.Equal(0, bag.GetItemCountInBag(10003));

            // At MAX the client still sends the request, and the server's refusal arrives as a
            // message box.
            RefiningSweepChatTests.Click(improve);
            Assert.True(RunUntil(() => UIManager.Instance.FindUISceneByType<MessageBoxPanel>() != null));
            Assert.Equal("Gear has been upgraded to the max Lv.", RefiningSweepChatTests.TakePrompt());

            // Part 1 is selected. With no stones left, Improve opens the jump panel at once.
            RefiningSweepChatTests.Click(panel.GetChild("Anchor/EquipRefining/Parts/ScrollView/Grid/1"));
            RefiningSweepChatTests.Click(improve);
            Assert.Equal("Refining stone", Text(UIManager.Instance.FindUISceneByType<ItemJumpPanel>(), "Anchor/Name"));
        }

        // Bob praises Alice and gives her an impression; each is answered and counted, and a
        // second look at her profile shows the server's counts.
        [Fact]
        public void PraiseAndImpressionOnAnotherPlayersProfileAreCounted()
        {
            Boot("alice");
            Assert.True(RunUntil(() => InWorldAs("alice")));
            // Alice's role id is kept, so Bob can look her up after switching accounts.
            ulong alice = SceneLoadingState.playerBaseInfo.m_baseInfo.m_roleID;
            // The saved account becomes bob before quitting. The test then waits for the Login
            // state and for the world to load as bob.
            PlayerSetting.SavePlayerSettings(GamePlayerSettings.Player_string_Account, "bob");
            LoginLogic.QuitToStartGame(null, true);
            Assert.True(RunUntil(() => LoginLogic.getCurrentGameStateID == GameStateId.Login));
            Assert.True(RunUntil(() => InWorldAs("bob")));

            RPAttribute panel = null;
            Singleton<LookInfoRPAttribute>.Instance.LookRPInfoByCode(alice, "alice");
            // The assignment inside the lambda keeps the found panel for the clicks below.
            Assert.True(RunUntil(() => (panel = UIManager.Instance.FindUISceneByType<RPAttribute>()) != null));
            RefiningSweepChatTests.Click(panel.GetChild("Anchor/PraiseBtn"));
            Assert.True(RunUntil(() => Text(panel, "Anchor/Praise") == "1"));
            panel.GetChildComponent<UIInput>("Anchor/ImpressionInput").value = "Brave";
            RefiningSweepChatTests.Click(panel.GetChild("Anchor/ImpressionBtn"));
            Assert.True(RunUntil(() => Text(panel, "Anchor/Impression") == "1"));

            // Closing and looking her up again loads a new profile from the server. The wait also
            // requires her name to be filled in.
            RefiningSweepChatTests.Click(panel.GetChild("Anchor/Close"));
            EngineLoop.RunFrame();
            Singleton<LookInfoRPAttribute>.Instance.LookRPInfoByCode(alice, "alice");
            Assert.True(RunUntil(() => (panel = UIManager.Instance.FindUISceneByType<RPAttribute>()) != null && Text(panel, "Anchor/Name") == "alice"));
            // Both counts come from the new reply, so the server kept Bob's praise and impression.
            Assert.Equal("1", Text(panel, "Anchor/Praise"));
            Assert.Equal("1", Text(panel, "Anchor/Impression"));
        }
    }
}
