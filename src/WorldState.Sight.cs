using System.Collections.Generic;
using Network.Messages;
using PelnoTra;
using UniScene;

// The World state's sight: the other players, monsters and NPCs the game server says the local
// player sees, made in the scene as they come into sight and dropped as they leave it, and the
// local player's skills.
public partial class WorldState
{
    // A player of another client, or a new look of one in sight; the look gives the hp as a
    // percentage.
    private void OnLookInfoPlayer(GS2U_LookInfoPlayer msg)
    {
        if (!IsLive())
        {
            return;
        }
        RoleBaseInfo info = new RoleBaseInfo
        {
            m_code = msg.m_code, m_roleID = msg.m_roleID, m_name = msg.m_name, m_x = msg.m_x, m_y = msg.m_y,
            m_level = msg.m_level, m_camp = msg.m_camp, m_career = (sbyte)msg.m_career, m_hp_per = msg.m_hp_per,
            m_cur_hp = msg.m_hp_per, m_max_hp = 100, m_pkMode = msg.m_pkMode,
            m_visible_equips = msg.m_visible_equips, m_refine_levels = msg.m_refine_levels,
        };
        RemotePlayer player = EnterSight<RemotePlayer>(new RoleLoader.PlayerInitInfo(info) { m_speed = msg.m_move_speed });
        if (player != null)
        {
            player.SyncBaseInfo(info);
            Game.Sig.player.emit_PlayerEntityInited(player);
        }
    }

    private void OnMonsterList(GS2U_MonsterList msg)
    {
        if (!IsLive() || msg.m_monster_list == null)
        {
            return;
        }
        foreach (LookInfoMonster look in msg.m_monster_list)
        {
            Monster monster = EnterSight<Monster>(new RoleLoader.MonsterInitInfo { m_id = look.m_id, m_code = look.m_code,
                m_x = look.m_x, m_z = look.m_y, m_speed = look.m_move_speed, m_moveStatus = look.m_moveStatus });
            if (monster != null)
            {
                monster.props.SetBaseProp(RolebaseAttribute.Level, (int)look.m_level);
                monster.props.SetBaseProp(RolebaseAttribute.Hp, (int)look.m_hp_per);
                monster.props.SetBattleProp(AllBattleProp.Maxhp, 100f);
                Game.Sig.monster.emit_MonsterEntityInited(monster);
            }
        }
    }

    // An NPC's name and title are those of its table row.
    private void OnNpcList(GS2U_NpcList msg)
    {
        if (!IsLive() || msg.m_npc_list == null)
        {
            return;
        }
        foreach (LookInfoNpc look in msg.m_npc_list)
        {
            EnterSight<Npc>(new RoleLoader.NpcInitInfo { m_id = look.m_id, m_code = look.m_code, m_x = look.m_x, m_z = look.m_y });
        }
    }

    // The local player never leaves its own sight.
    private void OnBroadcastDisapear(GS2U_BroadcastDisapear msg)
    {
        if (!IsLive() || msg.m_code == null)
        {
            return;
        }
        foreach (uint code in msg.m_code)
        {
            Character character = activeScene.Find<Character>(code);
            if (character != null && !(character is LocalPlayer))
            {
                character.Uninitialize();
            }
        }
    }

    // The local player's skills; its general skills are the ones that start a combo, in the order
    // listed.
    private void OnSkillInfoList(GS2U_SkillInfoList msg)
    {
        LocalPlayer lp = IsLive() ? activeScene.GetLocalPlayer() : null;
        if (lp == null || msg.m_code != lp.code || msg.m_skillInfoList == null)
        {
            return;
        }
        LPersistentData.skillCache = new SkillCache();
        LPersistentData.skillCache.skills = msg.m_skillInfoList;
        List<SkillInfo> general = msg.m_skillInfoList.FindAll(skill => lp.skillComponent.CheckComboSkill(skill.m_id, false) != 0);
        lp.skillComponent.generalSkill1 = general.Count > 0 ? general[0] : null;
        lp.skillComponent.generalSkill2 = general.Count > 1 ? general[1] : null;
    }

    // The character of the code as it comes into sight, put where it stands when it is there
    // already; null when the code is another kind of entity's or it cannot be made.
    private T EnterSight<T>(EntityInitInfo initInfo) where T : Character, new()
    {
        Entity found = activeScene.FindEntity(initInfo.m_code);
        if (found != null)
        {
            T known = found as T;
            if (known != null)
            {
                known.transform.position = BaseScene.GetTerrainPosition(initInfo.m_x, initInfo.m_z);
            }
            return known;
        }
        T character = new T();
        if (!character.Initialize(activeScene, initInfo))
        {
            character.Uninitialize();
            return null;
        }
        return character;
    }
}
