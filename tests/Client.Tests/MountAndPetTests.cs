using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Common;
using Fashion;
using Goods;
using MountAndPet;
using Network;
using Network.Messages;
using PelnoTra;
using UnityEngine;
using Xunit;

namespace ClientTests
{
    // The pet, fashion and mount-up screens in the world: the server peer's pushes reach the
    // managers the world's panel logic starts, and the screens' clicks send the requests it keeps.
    [Collection("Lua")]
    public class MountAndPetTests : IDisposable
    {
        private readonly ServerPeer m_peer;
        private readonly LocalPlayer m_lp;

        public MountAndPetTests(LuaBoot boot)
        {
            Singleton<PanelLogicManager>.Instance.Uninitialize();
            EngineLoop.Reset();
            UIManager.Instance.Initialize();
            Game.Sig.GameData.emit_LPersistentData_Cleared();
            BackpackInfoManager.Instance.Reset();
            m_peer = new ServerPeer();
            Singleton<PanelLogicManager>.Instance.Initialize();

            RoleLoader.PlayerInitInfo info = new RoleLoader.PlayerInitInfo();
            info.m_code = 7;
            info.m_baseInfo = new RoleBaseInfo { m_code = 7, m_name = "Ayla", m_career = 1, m_level = 12, m_cur_hp = 100 };
            m_lp = new LocalPlayer();
            WorldState.activeScene = new Scene(1);
            Assert.True(m_lp.Initialize(WorldState.activeScene, info));
            LPersistentData.props = m_lp.props;
        }

        public void Dispose()
        {
            m_peer.Dispose();
        }

        // The server's push, waited for until its handlers have run.
        private void Push(MessageType id, Action<BinaryWriter> body)
        {
            bool handled = false;
            Action<BaseMessage> mark = m => handled = true;
            Networker.Instance.AddHandler(id, mark);
            m_peer.Send(id, body);
            for (Stopwatch clock = Stopwatch.StartNew(); !handled && clock.ElapsedMilliseconds < 5000;)
            {
                Networker.Instance.Update();
            }
            Networker.Instance.RemoveHandler(id, mark);
            Assert.True(handled);
        }

        // The body of the last request of this id the client sent.
        private BinaryReader Expect(MessageType id)
        {
            List<BinaryReader> got = m_peer.Got(id);
            for (Stopwatch clock = Stopwatch.StartNew(); got.Count == 0 && clock.ElapsedMilliseconds < 5000;)
            {
                got = m_peer.Got(id);
            }
            Assert.NotEmpty(got);
            return got[got.Count - 1];
        }

        private static void Click(GameObject go)
        {
            UICamera.Notify(go, "OnClick", null);
        }

        private static PetSkillBaseInfo Skill(byte index, ushort id, byte unlocked)
        {
            return new PetSkillBaseInfo { m_petSkillIndex = index, m_petSkillId = id, m_petSkillType = 1, m_petSkillLv = 1, m_petSkillIsUnlock = unlocked };
        }

        // After login: the bag holds 10 soul stones and 300 skill books; Frost Wolf (star 3) fights,
        // Ember Fox is kept.
        private void LoginPushes(byte wolfStar = 3)
        {
            Push(MessageType.MSG_GS2U_InitItem, w =>
            {
                MessageSerializer.Write_Byte(w, (byte)ContainerType.Item_Location_Bag);
                MessageSerializer.WriteList_NormalItemInfo(w, new List<NormalItemInfo>
                {
                    new NormalItemInfo { m_itemID = 10001, m_itemUID = 1, m_itemSum = 10 },
                    new NormalItemInfo { m_itemID = 10002, m_itemUID = 2, m_itemSum = 300 },
                });
            });
            List<PetBaseInfo> pets = new List<PetBaseInfo>
            {
                new PetBaseInfo { m_petID = 1001, m_petStar = wolfStar, m_status = (byte)TState.Battle, m_skillList = new List<PetSkillBaseInfo> { Skill(0, 601, 1), Skill(1, 602, 1), Skill(2, 603, 0) } },
                new PetBaseInfo { m_petID = 1002, m_petStar = 1, m_status = (byte)TState.Normal },
            };
            Push(MessageType.MSG_GS2U_PetInfoList, w => MessageSerializer.WriteList_PetBaseInfo(w, pets));
        }

        private static MAndPPanel OpenPets()
        {
            MAndPPanel host = MAndPPanel.Open();
            EngineLoop.RunFrame();
            return host;
        }

        // J5: the pets stand in rarity groups (limited last), the battle pet chosen and marked;
        // stars fill by half stars (10 levels on 5 stars); pets not got are grey.
        [Fact]
        public void PetListIsGroupedAndShowsTheBattlePet()
        {
            LoginPushes();
            MAndPPanel host = OpenPets();
            Transform list = host.transform.Find("MAndPListPanel/Content/List");
            Assert.Equal(new ushort[] { 1001, 1002, 1003, 1004 }, MAndPManager.Instance.MAPetList.ConvertAll(p => p.ID).ToArray());
            Assert.Equal("Rare", list.Find("quality0/Value").GetComponent<UILabel>().text);
            Assert.Equal("Fine", list.Find("quality1/Value").GetComponent<UILabel>().text);
            Assert.Equal("Limited", list.Find("quality2/Value").GetComponent<UILabel>().text);

            Transform wolf = list.Find("0");
            Assert.Equal(Color.red, wolf.GetComponent<UISprite>().color);
            Assert.True(wolf.Find("Battle").gameObject.activeSelf);
            Assert.Equal(new[] { 1f, 0.5f, 0f }, new[] { 0, 1, 2 }.Select(i => wolf.Find(i.ToString()).GetComponent<UISprite>().fillAmount));
            Assert.Equal(Color.gray, list.Find("2").GetComponent<UISprite>().color);
            Assert.False(list.Find("1/Battle").gameObject.activeSelf);

            // The chosen pet's side: attributes at star 3, its model, the cost of the next star.
            Transform side = host.transform.Find("MAndPListPanel/MAndPInfoBasePanel");
            Assert.Equal("Life", side.Find("Attribute/List/0/Label").GetComponent<UILabel>().text);
            Assert.Equal("1625", side.Find("Attribute/List/0/Value").GetComponent<UILabel>().text);
            Assert.Equal("10/5", side.Find("Attribute/Up/Stuff/Value").GetComponent<UILabel>().text);
            Assert.Equal("Frost Wolf", side.Find("Surface/Name").GetComponent<UILabel>().text);
            Assert.Equal("1001(Clone)", side.Find("Surface/Preview/Role").GetChild(0).name);
        }

        // J6: the info tab shows the battle pet with the player's level; rebirth asks the server
        // and its answer raises the rebirth shown.
        [Fact]
        public void BattlePetInfoAndRebirth()
        {
            LoginPushes();
            MAndPPanel host = OpenPets();
            Click(host.GetChild("Option/Info"));
            EngineLoop.RunFrame();
            Transform info = host.transform.Find("MAndPInfoPanel/Info");
            Assert.Equal("Frost Wolf", info.Find("ButtonName/Name").GetComponent<UILabel>().text);
            Assert.Equal("12", info.Find("Level/Value").GetComponent<UILabel>().text);
            Assert.Equal("Rebirth +0", info.Find("reborn").GetComponent<UILabel>().text);
            Assert.Equal("Hands on 10% of its properties", info.Find("ConvertDes").GetComponent<UILabel>().text);
            Assert.Equal("10/1", info.Find("Stuff/Value").GetComponent<UILabel>().text);

            Click(info.Find("ButtonReborn").gameObject);
            Assert.Equal(1001, MessageSerializer.Read_UInt16(Expect(MessageType.MSG_U2GS_RawPet)));
            Push(MessageType.MSG_GS2U_RawPetResult, w =>
            {
                MessageSerializer.Write_UInt16(w, 1001);
                MessageSerializer.Write_Byte(w, 1);
            });
            Assert.Equal("Rebirth +1", info.Find("reborn").GetComponent<UILabel>().text);
            Assert.Equal("Hands on 15% of its properties", info.Find("ConvertDes").GetComponent<UILabel>().text);
        }

        // J8, J9: star-up sends U2GS_UpStartPet; the answer opens the popup with the star before
        // and after and the skill the new star unlocked.
        [Fact]
        public void StarUpShowsTheNewStarInThePopup()
        {
            LoginPushes();
            MAndPPanel host = OpenPets();
            Click(host.GetChild("MAndPListPanel/MAndPInfoBasePanel/Attribute/Up/ButtonUpdate"));
            Assert.Equal(1001, MessageSerializer.Read_UInt16(Expect(MessageType.MSG_U2GS_UpStartPet)));
            Push(MessageType.MSG_GS2U_UpStartPetResult, w =>
            {
                MessageSerializer.Write_UInt16(w, 1001);
                MessageSerializer.Write_Byte(w, 4);
                MessageSerializer.Write_UInt16(w, 603);
            });

            MAndPUpStarPanel popup = UIManager.Instance.FindUISceneByType<MAndPUpStarPanel>();
            Assert.Equal(0.5f, popup.GetChildComponent<UISprite>("Anchor/Offset/Head/0/1").fillAmount);
            Assert.Equal(1f, popup.GetChildComponent<UISprite>("Anchor/Offset/Head/1/1").fillAmount);
            Assert.Equal("Frost Fang", popup.GetChildComponent<UILabel>("Anchor/Offset/Skill/Go/Name").text);
            Assert.Equal("Deals 150 damage and slows.", popup.GetChildComponent<UILabel>("Anchor/Offset/Skill/Go/Des").text);
            Assert.Equal("+125", popup.GetChildComponent<UILabel>("Anchor/Offset/List/0/Add").text);
            Assert.Equal(4, MAndPManager.Instance.GetInfoByID(1001).Star);
        }

        // At the top star the popup's Up only closes it and sends nothing.
        [Fact]
        public void StarUpAtMaxStarOnlyCloses()
        {
            LoginPushes(10);
            MAndPPanel host = OpenPets();
            Assert.False(host.GetChild("MAndPListPanel/MAndPInfoBasePanel/Attribute/Up/ButtonUpdate").GetComponent<BoxCollider>().enabled);
            MAndPUpStarPanel popup = MAndPUpStarPanel.Open(MAndPManager.Instance.GetInfoByID(1001), 0);
            Click(popup.GetChild("Anchor/Offset/ButtonUp"));
            Assert.Null(UIManager.Instance.FindUISceneByType<MAndPUpStarPanel>());
            Assert.Empty(m_peer.Got(MessageType.MSG_U2GS_UpStartPet));
        }

        // J10: the assist tab lists the kept pets; Assist sends status 1 and the answer fills a
        // slot and the handed-on props; Recall sends 0 and empties it.
        [Fact]
        public void AssistPetSetAndCancelled()
        {
            LoginPushes();
            MAndPPanel host = OpenPets();
            Click(host.GetChild("Option/Assist"));
            Transform anchor = host.transform.Find("MAndPAssistPetPanel/Anchor");
            Assert.Equal("Ember Fox", anchor.Find("Pets/List/0/Name").GetComponent<UILabel>().text);
            Assert.Equal("Assist", anchor.Find("Pets/List/0/Opt/Text").GetComponent<UILabel>().text);

            foreach (byte status in new byte[] { 1, 0 })
            {
                Click(anchor.Find("Pets/List/0/Opt").gameObject);
                BinaryReader req = Expect(MessageType.MSG_U2GS_PetBattle);
                Assert.Equal(1002, MessageSerializer.Read_UInt16(req));
                Assert.Equal(status, MessageSerializer.Read_Byte(req));
                Push(MessageType.MSG_GS2U_UpdatePetStatus, w =>
                {
                    MessageSerializer.Write_UInt16(w, 1002);
                    MessageSerializer.Write_Byte(w, status);
                });
                if (status == 1)
                {
                    Assert.Equal("21002", anchor.Find("Assist/List/0/Icon").GetComponent<UISprite>().spriteName);
                    Assert.Equal("Recall", anchor.Find("Pets/List/0/Opt/Text").GetComponent<UILabel>().text);
                    // Life (800 + 80) * 1.1 and attack (100 + 10) * 1.1, 8% of each.
                    Assert.Equal("77", anchor.Find("AllProps/List/0/Value").GetComponent<UILabel>().text);
                    Assert.Equal("9", anchor.Find("AllProps/List/1/Value").GetComponent<UILabel>().text);
                }
            }
            Assert.Equal("", anchor.Find("Assist/List/0/Icon").GetComponent<UISprite>().spriteName);
            Assert.Equal("Assist", anchor.Find("Pets/List/0/Opt/Text").GetComponent<UILabel>().text);
        }

        // J11: one training step shows its pending change; Save sends U2GS_PetAttaSave and the
        // saved value fills the bar.
        [Fact]
        public void TrainingPropsSaved()
        {
            LoginPushes();
            m_lp.props.SetBaseProp(RolebaseAttribute.Gold, 100);
            MAndPPanel host = OpenPets();
            Transform train = host.transform.Find("MAndPListPanel/MAndPInfoBasePanel/UpProps");
            Assert.False(train.Find("ButtonSave").GetComponent<BoxCollider>().enabled);

            Click(train.Find("ButtonUpOne").gameObject);
            BinaryReader req = Expect(MessageType.MSG_U2GS_PetAddAtta);
            Assert.Equal(1001, MessageSerializer.Read_UInt16(req));
            Assert.Equal(1, MessageSerializer.Read_Byte(req));
            Push(MessageType.MSG_GS2U_PetAddAttaRes, w =>
            {
                MessageSerializer.Write_UInt16(w, 1001);
                MessageSerializer.WriteList_AddProp(w, new List<AddProp> { new AddProp { m_prop = 30, m_value = 25 } });
            });
            Assert.Equal("25", train.Find("List/0/Value").GetComponent<UILabel>().text);
            Assert.True(train.Find("List/0/Up").gameObject.activeSelf);
            Assert.True(train.Find("ButtonSave").GetComponent<BoxCollider>().enabled);

            // Training steps and saves share a half-second cooldown.
            System.Threading.Thread.Sleep(500);
            Click(train.Find("ButtonSave").gameObject);
            Assert.Equal(1001, MessageSerializer.Read_UInt16(Expect(MessageType.MSG_U2GS_PetAttaSave)));
            Push(MessageType.MSG_GS2U_PetAttaSaveRes, w =>
            {
                MessageSerializer.Write_UInt16(w, 1001);
                MessageSerializer.WriteList_AddProp(w, new List<AddProp> { new AddProp { m_prop = 30, m_value = 25 } });
            });
            Assert.Equal("25/500", train.Find("List/0/Slider/Value").GetComponent<UILabel>().text);
            Assert.Equal(0.05f, train.Find("List/0/Slider").GetComponent<UISlider>().value);
            Assert.False(train.Find("List/0/Value").gameObject.activeSelf);
            Assert.False(train.Find("ButtonSave").GetComponent<BoxCollider>().enabled);
        }

        // J12: the reroll sends the unlocked, unlocked-by-the-player skills; its offer shows on the
        // row, and Replace makes it the pet's skill.
        [Fact]
        public void SkillRerollWithLocksAndReplace()
        {
            LoginPushes();
            MAndPPanel host = OpenPets();
            Click(host.GetChild("MAndPListPanel/MAndPInfoBasePanel/ButtonSkill"));
            RideablePetSkillUpPanel panel = UIManager.Instance.FindUISceneByType<RideablePetSkillUpPanel>();
            Transform grid = panel.transform.Find("Anchor/Skills/List/Grid");
            Click(grid.Find("0/Lock").gameObject);
            Click(panel.GetChild("Anchor/Try"));
            BinaryReader req = Expect(MessageType.MSG_U2GS_PetSkillCast);
            Assert.Equal(1001, MessageSerializer.Read_UInt16(req));
            Assert.Equal(new List<ushort> { 602 }, MessageSerializer.ReadList_UInt16(req));
            Assert.False(panel.GetChild("Anchor/Replace").GetComponent<BoxCollider>().enabled);

            Push(MessageType.MSG_GS2U_PetSkillCastResult, w =>
            {
                MessageSerializer.Write_UInt16(w, 1001);
                MessageSerializer.WriteList_PetSkillCastResult(w, new List<PetSkillCastResult> { new PetSkillCastResult { m_oldSkillID = 602, m_newSkillID = 604, m_newSkillLevel = 2 } });
            });
            Assert.Equal("Iron Hide", grid.GetChild(1).Find("New/Name").GetComponent<UILabel>().text);
            Assert.True(panel.GetChild("Anchor/Replace").GetComponent<BoxCollider>().enabled);

            Click(panel.GetChild("Anchor/Replace"));
            Assert.Equal(1001, MessageSerializer.Read_UInt16(Expect(MessageType.MSG_PetSkillReplace)));
            Push(MessageType.MSG_PetSkillReplace, w => MessageSerializer.Write_UInt16(w, 1001));
            Assert.Equal("Iron Hide", grid.GetChild(1).Find("Skill/Name").GetComponent<UILabel>().text);
            Assert.False(grid.GetChild(1).Find("New").gameObject.activeSelf);
            Assert.True(grid.Find("0/Lock/Locked").gameObject.activeSelf);
            Assert.False(panel.GetChild("Anchor/Replace").GetComponent<BoxCollider>().enabled);
        }

        // The reroll costs 1 item with no lock and the base cost doubled per lock; a skill the
        // stars have not unlocked cannot be locked.
        [Fact]
        public void SkillRerollCostDoublesPerLock()
        {
            LoginPushes();
            RideablePetSkillUpPanel panel = RideablePetSkillUpPanel.Open(MAndPManager.Instance.GetInfoByID(1001));
            Transform grid = panel.transform.Find("Anchor/Skills/List/Grid");
            UILabel cost = panel.GetChildComponent<UILabel>("Anchor/Cost/Num");
            Assert.Equal("300/1", cost.text);
            Click(grid.Find("0/Lock").gameObject);
            Assert.Equal("300/200", cost.text);
            Click(grid.GetChild(1).Find("Lock").gameObject);
            Assert.Equal("300/400", cost.text);
            Assert.False(grid.GetChild(2).Find("Lock").gameObject.activeSelf);
            Assert.False(panel.GetChild("Anchor/Try").GetComponent<BoxCollider>().enabled);
        }

        // J13: the fashion list shows the ones got with their time; Put on and Take off ask the
        // server, whose answers dress and undress the weapon slot.
        [Fact]
        public void FashionListWearAndTakeOff()
        {
            Push(MessageType.MSG_GS2U_FashionList, w => MessageSerializer.WriteList_FashionInfo(w, new List<FashionInfo>
            {
                new FashionInfo { m_fashionID = 1, m_time = 3600 },
                new FashionInfo { m_fashionID = 2, m_time = uint.MaxValue },
            }));
            FashionPanel panel = FashionPanel.Open();
            EngineLoop.RunFrame();
            Transform row = panel.transform.Find("Anchor/Offset/Package/List/0");
            Assert.Equal("Dragon Blade<01:00:00>", row.Find("Name").GetComponent<UILabel>().text);
            Assert.Equal("【Attack +50】", row.Find("Porperty").GetComponent<UILabel>().text);
            Assert.Null(panel.transform.Find("Anchor/Offset/Package/List/1"));
            Transform weapon = panel.transform.Find("Anchor/Offset/Preview/BagTag/6");
            UILabel use = panel.GetChildComponent<UILabel>("Anchor/Offset/Package/ButtonTwo/Use/Name");

            Click(row.gameObject);
            Assert.Equal("Put on", use.text);
            foreach (bool on in new[] { true, false })
            {
                Click(panel.GetChild("Anchor/Offset/Package/ButtonTwo/Use"));
                BinaryReader req = Expect(MessageType.MSG_U2GS_OperateFashion);
                Assert.Equal(1u, MessageSerializer.Read_UInt32(req));
                Assert.Equal(on, MessageSerializer.Read_Boolean(req));
                Push(MessageType.MSG_GS2U_FashionResult, w =>
                {
                    MessageSerializer.Write_UInt32(w, 1);
                    MessageSerializer.Write_Byte(w, on ? FashionManager.ResultPutOn : FashionManager.ResultTakeOff);
                    MessageSerializer.Write_UInt32(w, 0);
                });
                Assert.Equal(on ? 1 : 0, m_lp.props.GetBaseProp<int>(RolebaseAttribute._FashionBegin));
                Assert.Equal(!on, weapon.Find("Back").gameObject.activeSelf);
                Assert.Equal(on ? "31001" : "", weapon.Find("Icon").GetComponent<UISprite>().spriteName);
                Assert.Equal(on ? "Take off" : "Put on", use.text);
            }
        }

        // J2: the mount-up bar fills with the time and ends by itself; losing HP or entering combat
        // ends it early.
        [Fact]
        public void MountUpBarFillsAndEnds()
        {
            bool terminaled;
            MountUpProcess bar = MountUpProcess.Open(1f);
            UISprite process = bar.GetChildComponent<UISprite>("Anchor/Process");
            for (int i = 0; i < 15; i++)
            {
                EngineLoop.RunFrame();
            }
            Assert.InRange(process.width, 95, 105);
            Assert.False(MountUpProcess.IsEnd(out terminaled));
            for (int i = 0; i < 16; i++)
            {
                EngineLoop.RunFrame();
            }
            Assert.True(MountUpProcess.IsEnd(out terminaled));
            Assert.False(terminaled);

            MountUpProcess.Open(2f);
            EngineLoop.RunFrame();
            m_lp.props.SetBaseProp(RolebaseAttribute.Hp, 50);
            Assert.True(MountUpProcess.IsEnd(out terminaled));
            Assert.True(terminaled);

            MountUpProcess.Open(2f);
            EngineLoop.RunFrame();
            m_lp.props.SetBaseProp(RolebaseAttribute.CombatState, 1);
            Assert.False(MountUpProcess.IsEnd(out terminaled));
            EngineLoop.RunFrame();
            Assert.True(MountUpProcess.IsEnd(out terminaled));
            Assert.True(terminaled);
        }
    }
}
