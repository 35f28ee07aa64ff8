using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using Common;
using HUD;
using Network;
using Network.Messages;
using PelnoTra;
using UnityEngine;
using Xunit;

namespace ClientTests
{
    // The HUD in the world after login against the GameServer stand-in: it is made while the map
    // loads and ticked each frame; pushes of another game server come through a ServerPeer.
    [Collection("Lua")]
    public class HudWorldTests : GameServerTests
    {
        static LocalPlayer EnterWorld(string account)
        {
            Boot(account);
            Assert.True(RunUntil(() => WorldState.activeScene != null && WorldState.activeScene.GetLocalPlayer() != null
                && WorldState.activeScene.GetLocalPlayer().GetProp_Name() == account));
            EngineLoop.RunFrame();
            return WorldState.activeScene.GetLocalPlayer();
        }

        internal static RemotePlayer AddRemotePlayer(uint code, string name, uint hp, float x, float z)
        {
            RoleLoader.PlayerInitInfo info = new RoleLoader.PlayerInitInfo();
            info.m_code = code;
            info.m_x = x;
            info.m_z = z;
            info.m_baseInfo = new RoleBaseInfo { m_code = code, m_name = name, m_level = 1, m_cur_hp = hp, m_max_hp = 100 };
            RemotePlayer rp = new RemotePlayer();
            Assert.True(rp.Initialize(WorldState.activeScene, info));
            return rp;
        }

        internal static EntryGens Entry(uint code)
        {
            return Singleton<HUDTextMonoBehaviour>.Instance.JS.TryGetEntryGens(code);
        }

        // Another client, played by hand: logs the account in, makes its player and enters the
        // world; the game server's stream stays open.
        static NetworkStream EnterWorldByHand(string account)
        {
            string host = new Uri(ClientSettings.Get("serverListURL")).Host;
            using (TcpClient ls = new TcpClient(host, GameServer.DefaultLoginServerPort))
            {
                Write(ls.GetStream(), new U2LS_Login_Normal { m_platformAccount = account, m_platformName = GameServer.LocalPlatform,
                    m_versionRes = GameServer.ResourceVersion, m_versionPro = GameServer.ProtocolVersion });
                LS2U_LoginResult login = (LS2U_LoginResult)LS2U_LoginResult.Create(Next(ls.GetStream(), MessageType.MSG_LS2U_LoginResult));
                NetworkStream gs = new TcpClient(host, GameServer.DefaultGameServerPort).GetStream();
                gs.ReadTimeout = 10000;
                Write(gs, new U2GS_RequestLogin { m_accountID = login.m_accountID, m_key = login.m_identity, m_protocolVer = GameServer.ProtocolVersion });
                Write(gs, new U2GS_RequestCreatePlayer { m_name = account, m_career = 1 });
                GS2U_CreatePlayerResult created = (GS2U_CreatePlayerResult)GS2U_CreatePlayerResult.Create(Next(gs, MessageType.MSG_GS2U_CreatePlayerResult));
                Write(gs, new U2GS_SelPlayerEnterGame { m_roleID = created.m_roleID });
                Write(gs, new U2GS_EnteredMap());
                return gs;
            }
        }

        static void Write(NetworkStream stream, BaseMessage msg)
        {
            byte[] frame = SocketClient.Pack(msg);
            stream.Write(frame, 0, frame.Length);
        }

        // The body of the next message of the id on the stream; the ones before it are skipped.
        static BinaryReader Next(NetworkStream stream, MessageType id)
        {
            byte[] frame;
            while ((frame = SocketClient.ReadFrame(stream)) != null && BitConverter.ToUInt16(frame, 0) != (ushort)id)
            {
            }
            return new BinaryReader(new MemoryStream(frame, 2, frame.Length - 2));
        }

        // The local player of the account, in the world beside one other player.
        static LocalPlayer EnterWorldBeside(string account, out RemotePlayer other)
        {
            LocalPlayer lp = EnterWorld(account);
            Assert.True(RunUntil(() => WorldState.activeScene.FindAll<RemotePlayer>().Count == 1));
            other = WorldState.activeScene.FindAll<RemotePlayer>()[0];
            EngineLoop.RunFrame();
            return lp;
        }

        // Two clients on the main city see each other's name and hp over each other, and one loses
        // the other's entry when it leaves; the city's monsters and NPCs get entries (an NPC's name
        // from its table), and the player's general skills are the combo starters listed.
        [Fact]
        public void PlayersOnOneMapSeeEachOtherAndTheMapsMonsters()
        {
            using (NetworkStream bob = EnterWorldByHand("bob"))
            {
                RemotePlayer rp;
                LocalPlayer lp = EnterWorldBeside("alice", out rp);
                Assert.Equal("bob", Entry(rp.code).nameLabel.text);
                Assert.Equal(1f, Entry(rp.code).hpBar.value);
                GS2U_LookInfoPlayer seen = (GS2U_LookInfoPlayer)GS2U_LookInfoPlayer.Create(Next(bob, MessageType.MSG_GS2U_LookInfoPlayer));
                Assert.Equal(lp.code, seen.m_code);
                Assert.Equal("alice", seen.m_name);
                Assert.Equal(100, seen.m_hp_per);

                List<Monster> monsters = WorldState.activeScene.FindAll<Monster>();
                Assert.Equal(2, monsters.Count);
                Assert.All(monsters, m => Assert.True(Entry(m.code).hpBar.gameObject.activeSelf));
                Assert.Contains("Elder Rowan", WorldState.activeScene.FindAll<Npc>().ConvertAll(npc => Entry(npc.code).nameLabel.text));
                Assert.Equal(new uint[] { 1001, 2001 }, new[] { lp.skillComponent.generalSkill1.m_id, lp.skillComponent.generalSkill2.m_id });

                bob.Close();
                Assert.True(RunUntil(() => WorldState.activeScene.FindEntity(rp.code) == null && Entry(rp.code).isFree));
            }
        }

        // A player starting on the dark land is in its camp there: other players' names and its
        // own hide, their hp bars show.
        [Fact]
        public void DarkLandStartHidesPlayerNames()
        {
            m_server.startMapId = 3001;
            using (NetworkStream nyx = EnterWorldByHand("nyx"))
            {
                RemotePlayer rp;
                LocalPlayer lp = EnterWorldBeside("umbra", out rp);
                Assert.Equal("nyx", Entry(rp.code).nameLabel.text);
                Assert.False(Entry(rp.code).nameLabel.gameObject.activeSelf);
                Assert.True(Entry(rp.code).hpBar.gameObject.activeSelf);
                Assert.False(Entry(lp.code).nameLabel.gameObject.activeSelf);
            }
        }

        // At the Player's pace the chosen player's data and map come in one frame. The HUD made
        // then hears the world's first map signals: the local player's entry stays its own, with
        // name and hp, past the time others are freed.
        [Fact]
        public void LocalPlayerEntryKeepsNameAndHp()
        {
            Boot("keeper");
            Assert.True(RunUntil(() => HUDHelper.GetLP() != null && HUDHelper.GetLP().GetProp_Name() == "keeper", (int)(Time.deltaTime * 1000)));
            LocalPlayer lp = HUDHelper.GetLP();
            EngineLoop.Run(480);
            EntryGens gen = Entry(lp.code);
            Assert.NotNull(gen);
            Assert.False(gen.isFree);
            Assert.True(gen.nameLabel.gameObject.activeInHierarchy);
            Assert.Equal("keeper", gen.nameLabel.text);
            Assert.Equal(1f, gen.hpBar.value);
        }

        // The local player and a player entering the scene get an entry with name and hp over
        // their heads that moves with them; one that leaves is freed, then destroyed.
        [Fact]
        public void EntitiesInTheWorldGetNameAndHpThatFollowThemAndAreFreedWhenTheyLeave()
        {
            LocalPlayer lp = EnterWorld("herald");
            Assert.Equal("herald", Entry(lp.code).nameLabel.text);
            Assert.True(Entry(lp.code).root.activeSelf);

            RemotePlayer rp = AddRemotePlayer(900, "Brom", 40, 12f, 15f);
            EngineLoop.RunFrame();
            EntryGens gen = Entry(900);
            Assert.Equal("Brom", gen.nameLabel.text);
            Assert.True(gen.nameLabel.gameObject.activeSelf);
            Assert.Equal(0.4f, gen.hpBar.value, 3);
            Vector3 before = gen.root.transform.localPosition;
            rp.transform.position = new Vector3(8f, 0f, 15f);
            EngineLoop.RunFrame();
            Assert.True(gen.root.transform.localPosition.x < before.x);

            rp.Uninitialize();
            EngineLoop.RunFrame();
            Assert.True(gen.isFree);
            Assert.False(gen.root.activeSelf);
            EngineLoop.Run(200);
            Assert.Null(Entry(900));
            Assert.False(gen.root);
            Assert.NotNull(Entry(lp.code));
        }

        // On a dark-land map, with the server putting the player in a camp, player names hide
        // and their hp bars stay; back in the main city the names show again.
        [Fact]
        public void DarkLandMapHidesPlayerNames()
        {
            LocalPlayer lp = EnterWorld("shade");
            AddRemotePlayer(901, "Vex", 100, 12f, 15f);
            using (ServerPeer peer = new ServerPeer())
            {
                DarknessPlayerRank self = new DarknessPlayerRank { m_camp = 2, m_roleName = "shade" };
                peer.Send(MessageType.MSG_GS2U_SelfDarkness, w =>
                {
                    self.Serialize(w);
                    MessageSerializer.Write_Boolean(w, false);
                    MessageSerializer.Write_UInt32(w, 0);
                    MessageSerializer.Write_UInt32(w, 0);
                });
                Assert.Equal(2, HUDPlayer.lpDarknessCamp);
                peer.Send(MessageType.MSG_Any_ChangeMap, w => new Any_ChangeMap { m_mapId = 3001, m_x = 10f, m_y = 10f }.Serialize(w));
                EngineLoop.RunFrame();
                Assert.Equal(HUDShowType.DarkLand, HUDPlayer.ms_hudShowType);
                Assert.False(Entry(lp.code).nameLabel.gameObject.activeSelf);
                Assert.False(Entry(901).nameLabel.gameObject.activeSelf);
                Assert.True(Entry(901).hpBar.gameObject.activeSelf);

                peer.Send(MessageType.MSG_Any_ChangeMap, w => new Any_ChangeMap { m_mapId = GameServer.MainCityMapId, m_x = 10f, m_y = 10f }.Serialize(w));
                EngineLoop.RunFrame();
                Assert.True(Entry(901).nameLabel.gameObject.activeSelf);
            }
        }
    }

    // Combat numbers and the skill-exchange feedback, on a world scene with the HUD made as the
    // map loading makes it.
    [Collection("Lua")]
    public class HudCombatTests
    {
        readonly LocalPlayer m_lp;
        readonly RemotePlayer m_rp;

        public HudCombatTests(LuaBoot boot)
        {
            EngineLoop.Reset();
            WorldState.activeScene = new Scene((int)GameServer.MainCityMapId);
            Singleton<HUDTextMonoBehaviour>.Instance.CreateHUD();
            EngineLoop.RunFrame();
            Game.Sig.scene.emit_EnterScene((int)GameServer.MainCityMapId);
            RoleLoader.PlayerInitInfo info = new RoleLoader.PlayerInitInfo();
            info.m_code = 800;
            info.m_x = 10f;
            info.m_z = 10f;
            info.m_baseInfo = new RoleBaseInfo { m_code = 800, m_name = "Me", m_level = 1, m_cur_hp = 100, m_max_hp = 100 };
            m_lp = new LocalPlayer();
            Assert.True(m_lp.Initialize(WorldState.activeScene, info));
            m_rp = HudWorldTests.AddRemotePlayer(801, "Foe", 100, 12f, 15f);
        }

        static List<HUDPlayer.CombatMsg> Batch(UniScene.Entity user, UniScene.Entity target, uint result, int hp, int damageBack = 0)
        {
            HUDPlayer.SetCombatMsg_AttackResult(user, target, new List<uint> { result }, new List<int> { hp }, damageBack);
            List<List<HUDPlayer.CombatMsg>> all = HudWorldTests.Entry(target.code).m_allCombatMsgs;
            return all[all.Count - 1];
        }

        // An attack result of the battle's animeffect command leaves the foe with its hp and
        // flies the hp it lost, in yellow, over it.
        [Fact]
        public void AnimEffectResultFliesTheLostHpOverTheTarget()
        {
            m_lp.RunASMCmd(string.Format("animeffect 1 {0} 601 {0}$60", m_rp.code));
            Assert.Equal(60, m_rp.props.GetBaseProp<int>(RolebaseAttribute.Hp));
            EngineLoop.RunFrame();
            List<Entry_CombatMsg> shown = HudWorldTests.Entry(m_rp.code).m_playingMsgs;
            Entry_CombatMsg number = Assert.Single(shown);
            Assert.Equal(new[] { "ab", "4", "0" }, number.sprites.ConvertAll(s => s.spriteName).ToArray());
            Color tint = number.sprites[0].color;
            Assert.Equal(Color.yellow, new Color(tint.r, tint.g, tint.b, 1f));
            Assert.Equal(EntryGens.subPanel.transform, number.gameObject.transform.parent);

            EngineLoop.Run(40);
            Assert.Empty(shown);
            Assert.False(number.gameObject.activeSelf);
        }

        // Damage is green on the local player and yellow on others, a heal orange, and hits of
        // the local system pet orange with the "op" prefix; a miss drops the hit letters, which
        // leaves nothing to show. Reflected damage flies over the attacker the other way, orange;
        // reflected healing is green on a local attacker and yellow on another.
        [Fact]
        public void CombatColourFollowsTargetSignAndUser()
        {
            Assert.Equal(HUDHelper.HUDColorType.COLOR_GREEN, Batch(m_rp, m_lp, HUDHelper.AttackResult_Hit, -50)[0].m_combatAlphaColorType);
            Assert.Equal(HUDHelper.HUDColorType.COLOR_YELLOW, Batch(m_lp, m_rp, HUDHelper.AttackResult_Hit, -50)[0].m_combatAlphaColorType);
            HUDPlayer.CombatMsg heal = Batch(m_lp, m_lp, 0, 70)[0];
            Assert.Equal(HUDHelper.HUDColorType.COLOR_ORANGE, heal.m_combatAlphaColorType);
            Assert.Equal("70", heal.m_combatResultPicNames);

            Pet pet = new Pet { ownerCode = m_lp.code, petType = PetType.SystemPet };
            Assert.True(pet.Initialize(WorldState.activeScene, new RoleLoader.PetInitInfo { m_code = 802, m_id = 1 }));
            HUDPlayer.CombatMsg petHit = Batch(pet, m_rp, HUDHelper.AttackResult_Hit, -9)[0];
            Assert.Equal("opab9", petHit.m_combatResultPicNames);
            Assert.Equal(HUDHelper.HUDColorType.COLOR_ORANGE, petHit.m_combatAlphaColorType);

            int batches = HudWorldTests.Entry(m_rp.code).m_allCombatMsgs.Count;
            HUDPlayer.SetCombatMsg_AttackResult(m_lp, m_rp, new List<uint> { HUDHelper.AttackResult_Hit }, new List<int> { 0 }, 0);
            Assert.Equal(batches, HudWorldTests.Entry(m_rp.code).m_allCombatMsgs.Count);

            Batch(m_lp, m_rp, HUDHelper.AttackResult_Hit, -5, -30);
            Batch(m_lp, m_rp, HUDHelper.AttackResult_Hit, -5, 12);
            Batch(m_rp, m_lp, HUDHelper.AttackResult_Hit, -5, 12);
            EngineLoop.Run(20);
            List<Entry_CombatMsg> overFoe = HudWorldTests.Entry(m_rp.code).m_playingMsgs;
            Entry_CombatMsg hit = overFoe.Find(m => m.picNames == "ab5");
            Entry_CombatMsg back = overFoe.Find(m => m.picNames == "30");
            Assert.Equal(HUDHelper.HUDColorType.COLOR_ORANGE, back.colorType);
            Assert.NotEqual(hit.dir, back.dir);
            Assert.Equal(HUDHelper.HUDColorType.COLOR_GREEN, overFoe.Find(m => m.picNames == "12").colorType);
            Assert.Equal(HUDHelper.HUDColorType.COLOR_YELLOW, HudWorldTests.Entry(m_lp.code).m_playingMsgs.Find(m => m.picNames == "12").colorType);
        }

        // Switching to the substitute skill quickens the numbers, makes them start large and
        // scales camera shakes by the configured value; clearing the player's data undoes it.
        [Fact]
        public void SkillExchangeQuickensNumbersUntilPlayerDataIsCleared()
        {
            Game.Sig.skill.emit_ExchangeSkill(true);
            Assert.Equal(0.5f, HUDHelper.curveTime);
            Assert.True(EntryGens.overPower);
            Assert.Equal(0.2f, Scene.cameraShakeGlobalPowerScale, 4);

            Game.Sig.GameData.emit_LPersistentData_Cleared();
            Assert.Equal(1f, HUDHelper.curveTime);
            Assert.False(EntryGens.overPower);
            Assert.Equal(1f, Scene.cameraShakeGlobalPowerScale);
        }
    }
}
