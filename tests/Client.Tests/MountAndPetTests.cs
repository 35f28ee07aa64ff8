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
        private readonly PetServer m_server = new PetServer();
        private ServerPeer m_peer;
        private readonly LocalPlayer m_lp;

        public MountAndPetTests(LuaBoot boot)
        {
            Singleton<PanelLogicManager>.Instance.Uninitialize();
            EngineLoop.Reset();
            UIManager.Instance.Initialize();
            Game.Sig.GameData.emit_LPersistentData_Cleared();
            BackpackInfoManager.Instance.Reset();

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

        // The world is entered: its panel logic starts and the server sends the player's bag, pets
        // and fashions; it then answers each request, the player able to pay every cost.
        private void EnterWorld()
        {
            m_peer = new ServerPeer((id, r) => m_server.Answer(id, r, (item, count) => true));
            Singleton<PanelLogicManager>.Instance.Initialize();
            foreach (byte[] frame in m_server.AfterLogin())
            {
                m_peer.Push(frame);
            }
            Handled(MessageType.MSG_GS2U_FashionList);
        }

        // Pumps the client until a message of this id has reached its handlers.
        private static void Handled(MessageType id)
        {
            bool handled = false;
            Action<BaseMessage> mark = m => handled = true;
            Networker.Instance.AddHandler(id, mark);
            for (Stopwatch clock = Stopwatch.StartNew(); !handled && clock.ElapsedMilliseconds < 5000;)
            {
                Networker.Instance.Update();
            }
            Networker.Instance.RemoveHandler(id, mark);
            Assert.True(handled);
        }

        // The body of the last request of this id the client sent.
        private BinaryReader Sent(MessageType id)
        {
            List<BinaryReader> got = m_peer.Got(id);
            Assert.NotEmpty(got);
            return got[got.Count - 1];
        }

        private static void Click(GameObject go)
        {
            UICamera.Notify(go, "OnClick", null);
        }

        private static string Text(Transform t, string path)
        {
            return t.Find(path).GetComponent<UILabel>().text;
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
            EnterWorld();
            MAndPPanel host = OpenPets();
            Transform list = host.transform.Find("MAndPListPanel/Content/List");
            Assert.Equal(new ushort[] { 1001, 1002, 1003, 1004 }, MAndPManager.Instance.MAPetList.ConvertAll(p => p.ID).ToArray());
            Assert.Equal("Rare", Text(list, "quality0/Value"));
            Assert.Equal("Fine", Text(list, "quality1/Value"));
            Assert.Equal("Limited", Text(list, "quality2/Value"));

            Transform wolf = list.Find("0");
            Assert.Equal(Color.red, wolf.GetComponent<UISprite>().color);
            Assert.True(wolf.Find("Battle").gameObject.activeSelf);
            Assert.Equal(new[] { 1f, 0.5f, 0f }, new[] { 0, 1, 2 }.Select(i => wolf.Find(i.ToString()).GetComponent<UISprite>().fillAmount));
            Assert.Equal(Color.gray, list.Find("2").GetComponent<UISprite>().color);
            Assert.False(list.Find("1/Battle").gameObject.activeSelf);

            // The chosen pet's side: attributes at star 3, its model, the cost of the next star.
            Transform side = host.transform.Find("MAndPListPanel/MAndPInfoBasePanel");
            Assert.Equal("Life", Text(side, "Attribute/List/0/Label"));
            Assert.Equal("1625", Text(side, "Attribute/List/0/Value"));
            Assert.Equal("10/5", Text(side, "Attribute/Up/Stuff/Value"));
            Assert.Equal("Frost Wolf", Text(side, "Surface/Name"));
            Assert.Equal("1001(Clone)", side.Find("Surface/Preview/Role").GetChild(0).name);
        }

        // J6: the info tab shows the battle pet with the player's level; rebirth asks the server
        // and its answer raises the rebirth shown.
        [Fact]
        public void BattlePetInfoAndRebirth()
        {
            EnterWorld();
            MAndPPanel host = OpenPets();
            Click(host.GetChild("Option/Info"));
            EngineLoop.RunFrame();
            Transform info = host.transform.Find("MAndPInfoPanel/Info");
            Assert.Equal("Frost Wolf", Text(info, "ButtonName/Name"));
            Assert.Equal("12", Text(info, "Level/Value"));
            Assert.Equal("Rebirth +0", Text(info, "reborn"));
            Assert.Equal("Hands on 10% of its properties", Text(info, "ConvertDes"));
            Assert.Equal("10/1", Text(info, "Stuff/Value"));

            Click(info.Find("ButtonReborn").gameObject);
            Handled(MessageType.MSG_GS2U_RawPetResult);
            Assert.Equal("Rebirth +1", Text(info, "reborn"));
            Assert.Equal("Hands on 15% of its properties", Text(info, "ConvertDes"));
        }

        // The name typed into the rename screen's input goes to the server, whose answer renames
        // the battle pet.
        [Fact]
        public void TypedNameRenamesThePet()
        {
            EnterWorld();
            MAndPReNamePanel rename = MAndPReNamePanel.Open(MAndPManager.Instance.CurBattleInfo);
            rename.GetChildComponent<UIInput>("Anchor/Input").value = "Snowfang";
            Click(rename.GetChild("Anchor/ButtonOK"));
            Handled(MessageType.MSG_PetReName);
            Assert.Equal("Snowfang", MAndPManager.Instance.GetInfoByID(1001).Name);
        }

        // J8, J9: star-up sends U2GS_UpStartPet; the answer opens the popup with the star before
        // and after and the skill the new star unlocked.
        [Fact]
        public void StarUpShowsTheNewStarInThePopup()
        {
            EnterWorld();
            MAndPPanel host = OpenPets();
            Click(host.GetChild("MAndPListPanel/MAndPInfoBasePanel/Attribute/Up/ButtonUpdate"));
            Handled(MessageType.MSG_GS2U_UpStartPetResult);
            Assert.Equal(1001, MessageSerializer.Read_UInt16(Sent(MessageType.MSG_U2GS_UpStartPet)));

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
            m_server.pets[1001].m_petStar = 10;
            EnterWorld();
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
            EnterWorld();
            MAndPPanel host = OpenPets();
            Click(host.GetChild("Option/Assist"));
            Transform anchor = host.transform.Find("MAndPAssistPetPanel/Anchor");
            Assert.Equal("Ember Fox", Text(anchor, "Pets/List/0/Name"));
            Assert.Equal("Assist", Text(anchor, "Pets/List/0/Opt/Text"));

            foreach (byte status in new byte[] { 1, 0 })
            {
                Click(anchor.Find("Pets/List/0/Opt").gameObject);
                Handled(MessageType.MSG_GS2U_UpdatePetStatus);
                BinaryReader req = Sent(MessageType.MSG_U2GS_PetBattle);
                Assert.Equal(1002, MessageSerializer.Read_UInt16(req));
                Assert.Equal(status, MessageSerializer.Read_Byte(req));
                if (status == 1)
                {
                    Assert.Equal("21002", anchor.Find("Assist/List/0/Icon").GetComponent<UISprite>().spriteName);
                    Assert.Equal("Recall", Text(anchor, "Pets/List/0/Opt/Text"));
                    // Life (800 + 80) * 1.1 and attack (100 + 10) * 1.1, 8% of each.
                    Assert.Equal("77", Text(anchor, "AllProps/List/0/Value"));
                    Assert.Equal("9", Text(anchor, "AllProps/List/1/Value"));
                }
            }
            Assert.Equal("", anchor.Find("Assist/List/0/Icon").GetComponent<UISprite>().spriteName);
            Assert.Equal("Assist", Text(anchor, "Pets/List/0/Opt/Text"));
        }

        // J11: one training step shows its pending change; Save sends U2GS_PetAttaSave and the
        // saved value fills the bar.
        [Fact]
        public void TrainingPropsSaved()
        {
            EnterWorld();
            m_lp.props.SetBaseProp(RolebaseAttribute.Gold, 100);
            MAndPPanel host = OpenPets();
            Transform train = host.transform.Find("MAndPListPanel/MAndPInfoBasePanel/UpProps");
            Assert.False(train.Find("ButtonSave").GetComponent<BoxCollider>().enabled);

            Assert.Equal("100/1", Text(train, "Stuff/Value"));

            Click(train.Find("ButtonUpOne").gameObject);
            Handled(MessageType.MSG_GS2U_PetAddAttaRes);
            BinaryReader req = Sent(MessageType.MSG_U2GS_PetAddAtta);
            Assert.Equal(1001, MessageSerializer.Read_UInt16(req));
            Assert.Equal(1, MessageSerializer.Read_Byte(req));
            Assert.Equal("5", Text(train, "List/0/Value"));
            Assert.True(train.Find("List/0/Up").gameObject.activeSelf);
            Assert.True(train.Find("ButtonSave").GetComponent<BoxCollider>().enabled);

            // Training steps and saves share a half-second cooldown.
            System.Threading.Thread.Sleep(500);
            Click(train.Find("ButtonSave").gameObject);
            Handled(MessageType.MSG_GS2U_PetAttaSaveRes);
            Assert.Equal("5/500", Text(train, "List/0/Slider/Value"));
            Assert.Equal(0.01f, train.Find("List/0/Slider").GetComponent<UISlider>().value);
            Assert.False(train.Find("List/0/Value").gameObject.activeSelf);
            Assert.False(train.Find("ButtonSave").GetComponent<BoxCollider>().enabled);
        }

        // J12: the reroll sends the open skills the player has not locked; the server's offer shows
        // on the row, and Replace makes it the pet's skill.
        [Fact]
        public void SkillRerollWithLocksAndReplace()
        {
            EnterWorld();
            MAndPPanel host = OpenPets();
            Click(host.GetChild("MAndPListPanel/MAndPInfoBasePanel/ButtonSkill"));
            RideablePetSkillUpPanel panel = UIManager.Instance.FindUISceneByType<RideablePetSkillUpPanel>();
            Transform grid = panel.transform.Find("Anchor/Skills/List/Grid");
            Click(grid.Find("0/Lock").gameObject);
            Assert.False(panel.GetChild("Anchor/Replace").GetComponent<BoxCollider>().enabled);
            Click(panel.GetChild("Anchor/Try"));
            Handled(MessageType.MSG_GS2U_PetSkillCastResult);
            BinaryReader req = Sent(MessageType.MSG_U2GS_PetSkillCast);
            Assert.Equal(1001, MessageSerializer.Read_UInt16(req));
            Assert.Equal(new List<ushort> { 602 }, MessageSerializer.ReadList_UInt16(req));
            Assert.Equal("Iron Hide", grid.GetChild(1).Find("New/Name").GetComponent<UILabel>().text);
            Assert.True(panel.GetChild("Anchor/Replace").GetComponent<BoxCollider>().enabled);

            Click(panel.GetChild("Anchor/Replace"));
            Handled(MessageType.MSG_PetSkillReplace);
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
            EnterWorld();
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
            EnterWorld();
            FashionPanel panel = FashionPanel.Open();
            EngineLoop.RunFrame();
            Transform row = panel.transform.Find("Anchor/Offset/Package/List/0");
            Assert.Equal("Dragon Blade<01:00:00>", Text(row, "Name"));
            Assert.Equal("【Attack +50】", Text(row, "Porperty"));
            Assert.Null(panel.transform.Find("Anchor/Offset/Package/List/1"));
            Transform weapon = panel.transform.Find("Anchor/Offset/Preview/BagTag/6");
            UILabel use = panel.GetChildComponent<UILabel>("Anchor/Offset/Package/ButtonTwo/Use/Name");

            Click(row.gameObject);
            Assert.Equal("Put on", use.text);
            foreach (bool on in new[] { true, false })
            {
                Click(panel.GetChild("Anchor/Offset/Package/ButtonTwo/Use"));
                Handled(MessageType.MSG_GS2U_FashionResult);
                BinaryReader req = Sent(MessageType.MSG_U2GS_OperateFashion);
                Assert.Equal(1u, MessageSerializer.Read_UInt32(req));
                Assert.Equal(on, MessageSerializer.Read_Boolean(req));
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
            EnterWorld();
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

    // The pet and fashion screens after login against the GameServer stand-in, which takes what
    // each operation costs from the player it keeps.
    [Collection("Lua")]
    public class PetWorldTests : GameServerTests
    {
        // The managers and cooldowns start anew with the world this boot enters.
        public PetWorldTests()
        {
            Singleton<PanelLogicManager>.Instance.Uninitialize();
            Game.Sig.GameData.emit_LPersistentData_Cleared();
        }

        static MAndPPanel EnterWorldAndOpenPets(string account)
        {
            Boot(account);
            Assert.True(RunUntil(() => MAndPManager.Instance.CurBattleInfo != null && BackpackInfoManager.Instance.GetItemCountInBag(10003) > 0));
            MAndPPanel host = MAndPPanel.Open();
            EngineLoop.RunFrame();
            return host;
        }

        static void Click(GameObject go)
        {
            UICamera.Notify(go, "OnClick", null);
        }

        // Two star-ups take their 5 soul stones each from the bag; then the bag is short and
        // star-up leads to where the stone comes from.
        [Fact]
        public void StarUpTakesItsStonesThenJumpsToTheStoneWhenShort()
        {
            MAndPPanel host = EnterWorldAndOpenPets("tamer");
            GameObject up = host.GetChild("MAndPListPanel/MAndPInfoBasePanel/Attribute/Up/ButtonUpdate");
            UILabel stuff = host.GetChildComponent<UILabel>("MAndPListPanel/MAndPInfoBasePanel/Attribute/Up/Stuff/Value");
            Assert.Equal("10/5", stuff.text);
            foreach (string left in new[] { "5/5", "0/5" })
            {
                Click(up);
                Assert.True(RunUntil(() => stuff.text == left));
                // Star-ups share a one-second cooldown.
                System.Threading.Thread.Sleep(1000);
            }
            Assert.Equal(5, MAndPManager.Instance.GetInfoByID(1001).Star);

            Click(up);
            ItemJumpPanel jump = UIManager.Instance.FindUISceneByType<ItemJumpPanel>();
            Assert.Equal("Pet soul stone", jump.GetChildComponent<UILabel>("Anchor/Name").text);
        }

        // The UI cameras map widgets to screen points: a tap inside the star-up popup's
        // background keeps it, one outside closes it; the fashion model stands over its marker at
        // the centre of the screen, 12 in front of the 3D camera.
        [Fact]
        public void TapOutsideClosesTheStarUpPopupAndTheFashionModelStandsOverItsMarker()
        {
            MAndPPanel host = EnterWorldAndOpenPets("scout");
            Click(host.GetChild("MAndPListPanel/MAndPInfoBasePanel/Attribute/Up/ButtonUpdate"));
            Assert.True(RunUntil(() => UIManager.Instance.FindUISceneByType<MAndPUpStarPanel>() != null));
            MAndPUpStarPanel popup = UIManager.Instance.FindUISceneByType<MAndPUpStarPanel>();
            // The background, 600 wide, stands at the centre of the screen.
            UICamera.currentTouch.pressedCam = UICamera.currentCamera;
            UICamera.currentTouch.pos = new Vector2(Screen.width / 2 + 250, Screen.height / 2);
            Click(popup.gameObject);
            Assert.NotNull(UIManager.Instance.FindUISceneByType<MAndPUpStarPanel>());
            UICamera.currentTouch.pos = new Vector2(Screen.width / 2 + 350, Screen.height / 2);
            Click(popup.gameObject);
            Assert.Null(UIManager.Instance.FindUISceneByType<MAndPUpStarPanel>());

            FashionPanel fashion = FashionPanel.Open();
            EngineLoop.RunFrame();
            Assert.Equal(new Vector3(0f, 0f, 12f), fashion.transform.Find("Anchor/Offset/Preview/Preview/Role").GetChild(0).position);
        }
    }
}
