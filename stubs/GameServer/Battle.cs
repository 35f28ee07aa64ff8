// Stand-in for the game server's turn-based pet battles: a pet battle request sets the player's fighting pets against a monster group (battle.json), and the turn results go out as the client asks for them.
using System;
using System.Collections.Generic;
using System.IO;
using MountAndPet;
using Network;
using Network.Messages;

public partial class GameServer
{
    // Slots of a camp on the battlefield.
    private const int BattleSlots = 9;

    private class Monster
    {
        public ulong id;
        public uint hp;
        public int attack;
        public ushort skill;
    }

    private class MonsterGroup
    {
        public int id;
        public List<Monster> monsters;
    }

    // How the player's pets stand in a battle (the stand-in keeps no pet stats), the round limit
    // and the monster groups a battle request names.
    private class BattleSetup
    {
        public uint petHp;
        public int petAttack;
        public int maxRounds;
        public List<MonsterGroup> groups;
    }

    private class Fighter
    {
        public TurnBattleInit init;
        public ushort skill;
        public int hp;
        public int attack;
    }

    // The monster group a battle is started against once the player has entered the world (0: none;
    // the client has no screen that asks for one).
    public int battleOnEnterGroup;

    private BattleSetup m_battleSetup;
    // The results of each player's battle not yet sent.
    private readonly Dictionary<ulong, Queue<TrunBattleResult>> m_battles = new Dictionary<ulong, Queue<TrunBattleResult>>();

    private bool OnBattleRequest(Stream stream, MessageType id, BinaryReader r, UserPlayerData player)
    {
        switch (id)
        {
            case U2GS_RequestBattle.ID:
                StartBattle(stream, MessageSerializer.Read_Int32(r), player);
                return true;
            case U2GS_RequestBattleAck.ID:
                OnBattleAck(stream, MessageSerializer.Read_Byte(r), player);
                return true;
            case U2GS_RequestBattleEnd.ID:
                byte type = MessageSerializer.Read_Byte(r);
                m_battles.Remove(player.m_roleID);
                Log("GS battle of player {0} ended (type {1})", player.m_roleID, type);
                return true;
            default:
                return false;
        }
    }

    // Pets in camp 0, the group's monsters in camp 1; the whole battle is fought here and its
    // results wait for the client's asks.
    private void StartBattle(Stream stream, int groupID, UserPlayerData player)
    {
        if (m_battleSetup == null)
        {
            m_battleSetup = LoadData<BattleSetup>("battle.json");
        }
        MonsterGroup group = m_battleSetup.groups.Find(g => g.id == groupID);
        List<PetBaseInfo> pets = BattlePets(player);
        if (group == null || pets.Count == 0)
        {
            Log("GS battle {0} of player {1} refused: {2}", groupID, player.m_roleID, group == null ? "no such group" : "no pet fights");
            SendTips(stream, group == null ? pbc.ErrorCode.PvePet_Not_Exist : pbc.ErrorCode.PvePet_Not_Battle);
            return;
        }

        List<Fighter> fighters = new List<Fighter>();
        for (int i = 0; i < pets.Count && i < BattleSlots; ++i)
        {
            PetSkillBaseInfo skill = pets[i].m_skillList.Find(s => s.m_petSkillIsUnlock != 0) ?? pets[i].m_skillList[0];
            fighters.Add(NewFighter(pets[i].m_petID, PetActivityManager.ActorTypePet, 0, i, m_battleSetup.petHp, m_battleSetup.petAttack, skill.m_petSkillId));
        }
        for (int i = 0; i < group.monsters.Count && i < BattleSlots; ++i)
        {
            Monster monster = group.monsters[i];
            fighters.Add(NewFighter(monster.id, 1, 1, i, monster.hp, monster.attack, monster.skill));
        }
        List<TurnBattleInit> inits = fighters.ConvertAll(f => f.init);
        m_battles[player.m_roleID] = Fight(fighters);
        Log("GS battle {0} of player {1}: {2} pets against {3} monsters, {4} results", groupID, player.m_roleID, pets.Count, group.monsters.Count, m_battles[player.m_roleID].Count);
        Send(stream, GS2U_TrunBattleInitList.ID, w => MessageSerializer.WriteList_TurnBattleInit(w, inits));
    }

    private static Fighter NewFighter(ulong id, byte type, byte camp, int pos, uint hp, int attack, ushort skill)
    {
        Fighter fighter = new Fighter { skill = skill, hp = (int)hp, attack = attack };
        fighter.init = new TurnBattleInit { m_id = id, m_type = type, m_camp = camp, m_pos = (byte)pos, m_hp = hp };
        return fighter;
    }

    // Each round every fighter still standing hits the first enemy standing with its skill, until
    // a camp falls or the rounds run out; each hit gives the target's hp left.
    private Queue<TrunBattleResult> Fight(List<Fighter> fighters)
    {
        Queue<TrunBattleResult> results = new Queue<TrunBattleResult>();
        for (byte round = 1; round <= m_battleSetup.maxRounds; ++round)
        {
            foreach (Fighter fighter in fighters)
            {
                if (fighter.hp <= 0)
                {
                    continue;
                }
                Fighter target = fighters.Find(f => f.init.m_camp != fighter.init.m_camp && f.hp > 0);
                if (target == null)
                {
                    return results;
                }
                target.hp = Math.Max(0, target.hp - fighter.attack);
                results.Enqueue(new TrunBattleResult
                {
                    m_camp = fighter.init.m_camp, m_pos = fighter.init.m_pos, m_id = fighter.skill, m_turn = round,
                    m_bl = new List<BeAttack> { new BeAttack { m_camp = target.init.m_camp, m_pos = target.init.m_pos, m_hp = target.hp } },
                });
            }
        }
        return results;
    }

    // The client asks for up to count results; an empty list tells it they are all sent. A count
    // of 0 closes the battle.
    private void OnBattleAck(Stream stream, byte count, UserPlayerData player)
    {
        Queue<TrunBattleResult> battle;
        if (!m_battles.TryGetValue(player.m_roleID, out battle))
        {
            Log("GS battle ack of player {0}: no battle", player.m_roleID);
            return;
        }
        if (count == 0)
        {
            m_battles.Remove(player.m_roleID);
            Log("GS battle of player {0} closed", player.m_roleID);
            return;
        }
        List<TrunBattleResult> results = new List<TrunBattleResult>();
        while (results.Count < count && battle.Count > 0)
        {
            results.Add(battle.Dequeue());
        }
        Send(stream, GS2U_TrunBattleResultList.ID, w => MessageSerializer.WriteList_TrunBattleResult(w, results));
    }
}
