using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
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
    // The pet, fashion and mount-up screens after login: a loopback peer plays the game server, its
    // pushes reach the managers' bound handlers through the Networker, and the screens' clicks send
    // the requests it reads back.
    [Collection("Lua")]
    public class MountAndPetTests : IDisposable
    {
        private readonly TcpListener m_listener;
        private readonly TcpClient m_server;
        private readonly NetworkStream m_stream;
        private readonly LocalPlayer m_lp;

        public MountAndPetTests(LuaBoot boot)
        {
            EngineLoop.Reset();
            UIManager.Instance.Initialize();
            Game.Sig.GameData.emit_LPersistentData_Cleared();
            m_listener = new TcpListener(IPAddress.Loopback, 0);
            m_listener.Start();
            Networker.Instance.m_ip = "127.0.0.1";
            Networker.Instance.m_port = ((IPEndPoint)m_listener.LocalEndpoint).Port;
            Assert.True(Networker.Instance.Connect());
            m_server = m_listener.AcceptTcpClient();
            m_stream = m_server.GetStream();
            m_stream.ReadTimeout = 5000;

            RoleLoader.PlayerInitInfo info = new RoleLoader.PlayerInitInfo();
            info.m_code = 7;
            info.m_baseInfo = new RoleBaseInfo { m_code = 7, m_name = "Ayla", m_career = 1, m_level = 12, m_cur_hp = 100 };
            m_lp = new LocalPlayer();
            Assert.True(m_lp.Initialize(new Scene(1), info));
            LPersistentData.props = m_lp.props;
            MAndPManager.Instance.Initialize();
            FashionManager.Instance.Initialize();
            BackpackInfoManager.Instance.Initialize();
        }

        public void Dispose()
        {
            MAndPManager.Instance.Uninitialize();
            FashionManager.Instance.Uninitialize();
            BackpackInfoManager.Instance.Uninitialize();
            LPersistentData.props = null;
            Networker.Instance.Close();
            m_server.Close();
            m_listener.Stop();
        }

        // The peer pushes a message; it is handled on the next Networker pump.
        private void Push(MessageType id, Action<BinaryWriter> body)
        {
            MemoryStream ms = new MemoryStream();
            body(new BinaryWriter(ms));
            byte[] frame = SocketClient.Pack(id, ms.ToArray());
            m_stream.Write(frame, 0, frame.Length);
            bool handled = false;
            Action<BaseMessage> mark = m => handled = true;
            Networker.Instance.AddHandler(id, mark);
            Stopwatch clock = Stopwatch.StartNew();
            while (!handled && clock.ElapsedMilliseconds < 5000)
            {
                Networker.Instance.Update();
            }
            Networker.Instance.RemoveHandler(id, mark);
            Assert.True(handled);
        }

        // The next request the client sent, past its id.
        private BinaryReader Expect(MessageType id)
        {
            BinaryReader r = new BinaryReader(new MemoryStream(SocketClient.ReadFrame(m_stream)));
            Assert.Equal(id, (MessageType)r.ReadUInt16());
            return r;
        }

        private static void Click(GameObject go)
        {
            UICamera.Notify(go, "OnClick", null);
        }

        private static PetSkillBaseInfo Skill(byte index, ushort id, byte unlocked)
        {
            return new PetSkillBaseInfo { m_petSkillIndex = index, m_petSkillId = id, m_petSkillType = 1, m_petSkillLv = 1, m_petSkillIsUnlock = unlocked };
        }

        // After login: the bag holds 10 soul stones; Frost Wolf (star 3) fights, Ember Fox is kept.
        private void LoginPushes(byte wolfStar = 3)
        {
            Push(MessageType.MSG_GS2U_InitItem, w =>
            {
                MessageSerializer.Write_Byte(w, (byte)ContainerType.Item_Location_Bag);
                MessageSerializer.WriteList_NormalItemInfo(w, new List<NormalItemInfo> { new NormalItemInfo { m_itemID = 10001, m_itemUID = 1, m_itemSum = 10 } });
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
    }
}
