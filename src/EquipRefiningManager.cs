/*
 * Keeps the client's refining level for each of the eight equipment parts and answers level, bonus
 * and name queries for the refining UI. A server message replaces the whole level list and copies
 * each level into the player's base properties. OnRefiningResult changes one part after a refine,
 * refreshes the open improve panel, and shows a prompt when the lowest level across all parts
 * rises. Bonus lookups combine a level table row with career and part improvement data, and type 8
 * stands for the whole-set bonus of a level.
 */
using UnityEngine;
using Network;
using Network.Messages;
using System.Collections.Generic;
using Goods;
using Common;
using Database;
using Locale;

public class EquipRefiningManager : Singleton<EquipRefiningManager>
{ 
    private NetMessageReg m_msgReg;

    /// <summary>
    /// Cached count of level table keys. Zero means it has not been computed yet; see maxLevel.
    /// </summary>
    private int m_maxLevel = 0;

    /// <summary>
    /// Read from the player's properties on each level message. OnRefiningResult uses it for the
    /// set bonus check, so it stays 0 until the first message has been handled.
    /// </summary>
    private int career = 0;

    /// <summary>
    /// Holds one entry per part that has a level. GetLowestLevel only counts the list when it holds
    /// exactly eight entries.
    /// </summary>
    private List<EquipRefineLevel> m_equipRefines = new List<EquipRefineLevel>();

    private Dictionary<int, List<EquipIntensify>> m_refiningFactor = new Dictionary<int, List<EquipIntensify>>();

    public List<EquipRefineLevel> equipRefines
    {
        get { return m_equipRefines; }
    }

    public int maxLevel
    {
        get
        {
            if (m_maxLevel <= 0)
            {
                // The highest level is taken as the number of keys in the level table. Once
                // positive, it is never recomputed.
                m_maxLevel = EquipIntensify.GetKeys(false).Count;
            }
            return m_maxLevel;
        }
    }

    public override void Initialize()
    {
        // Routes level list messages to OnNetMessage. Uninitialize disposes this registration.
        m_msgReg = new NetMessageReg
            (
            NetMessageReg.Bind<GS2U_EquipRefineLevel>(OnNetMessage)
            );
    }

    protected override void OnReset()
    {
        m_equipRefines.Clear();
    }

    public override void Uninitialize()
    {
        if (m_msgReg != null)
        {
            m_msgReg.Dispose();
            m_msgReg = null;
        }
    }

    void OnNetMessage(GS2U_EquipRefineLevel iMsg)
    {
        // Without loaded player properties the message is dropped, and the previous list stays in
        // place.
        if (PelnoTra.LPersistentData.props != null)
        {
            career = (int)PelnoTra.LPersistentData.props.GetBaseProp<int>(RolebaseAttribute.Career);
            if (iMsg.m_equipRefines != null)
            {      
                // The message's own list object is kept, so later edits made by OnRefiningResult
                // change that same list.
                m_equipRefines = iMsg.m_equipRefines;
                for (int i = 0; i < m_equipRefines.Count; i++)
                {
                    // Part types are offsets from GearScore1, so part 3 writes the property at
                    // GearScore1 + 3.
                    RolebaseAttribute type = (RolebaseAttribute)(RolebaseAttribute.GearScore1 + m_equipRefines[i].m_type);
                    PelnoTra.LPersistentData.props.SetBaseProp(type,(int) m_equipRefines[i].m_level);
                }
            }
            else
            {
                m_equipRefines.Clear();
            }
        }

    }

    public void OnRefiningResult(byte type, byte level)
    {
        // The lowest level is read before the change so that a rise can be detected afterwards.
        int oldLevel = GetLowestLevel();
        bool bExist = false;
        int i;
        for (i = 0; i < m_equipRefines.Count; i++)
        {
            if (m_equipRefines[i].m_type == type)
            {
                bExist = true;
                m_equipRefines[i].m_level = level;
                break;
            }
        }
        // A part with no entry yet is appended to the list.
        if (!bExist)
        {
            EquipRefineLevel newEquipRefineLevel = new EquipRefineLevel();
            newEquipRefineLevel.m_level = level;
            newEquipRefineLevel.m_type = type;
            m_equipRefines.Add(newEquipRefineLevel);
        }

        ImprovePanel improvePanel = Singleton<UIManager>.Instance.FindUISceneByType<ImprovePanel>();
        if (improvePanel != null)
        {
            improvePanel.equipRefining.UpdatePanel();
        }

        int newLevel = GetLowestLevel();
        // Example: the parts are at 4,4,4,4,4,4,4,3 and the last one reaches 4. The lowest level
        // goes from 3 to 4, so the prompt shows if level 4 has a set bonus. Raising a part that is
        // already above the minimum leaves the lowest level unchanged.
        if (oldLevel < newLevel)
        {
            TProperty[] allBonusInfo = GetBonusInfoByType(newLevel, career, 8);
            if (allBonusInfo != null && allBonusInfo.Length > 0)
            {
                Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt, string.Format(TextManager.GetText_S(TextDef.EquipRefining_Bonus), newLevel));
            }
        }
    }

    public int GetLowestLevel()
    {
        int lowerLevel = 0;
        // Returns 0 unless all eight parts have entries.
        if (m_equipRefines != null && m_equipRefines.Count > 0 && m_equipRefines.Count == 8)
        {
            lowerLevel = m_equipRefines[0].m_level;
            for (int i = 1; i < m_equipRefines.Count; i++)
            {
                lowerLevel = m_equipRefines[i].m_level >= lowerLevel ? lowerLevel : m_equipRefines[i].m_level;
            }
        }
        return lowerLevel;
    }

    public int GetLevelByType(Equipment equip)
    {
        return equip == null ? 0 :GetLevelByType(equip.Type);
    }

    public int GetLevelByType(int nType)
    {
        int nRet = 0;
        if (m_equipRefines != null)
        {
            // Scans every entry. If a type appears twice, the last one wins, and no match gives 0.
            m_equipRefines.ForEach(item => {
                if (item.m_type == nType)
                {
                    nRet = item.m_level;
                }
            });
        }
        return nRet;
    }

    public TProperty[] GetBonusInfoByType(int level,int career,int type)
    {
        TProperty[] allBonusInfo = null;
        EquipIntensify equipIntensify = EquipIntensify.Get(level);
        if (equipIntensify != null)
        {
            // Types 0 to 7 are single parts and 8 is the whole-set bonus. Any other value returns
            // null.
            if (type >= 0 && type < 8)
            {
                EquipNewInten.ImproInfo[] arr = EquipNewInten.GetEquipImproInfoByCareerType(career, type);
                if (arr != null && equipIntensify.bonus != null)
                {
                    // There is one slot per improvement entry. A slot whose key matches no bonus
                    // id stays null.
                    allBonusInfo = new TProperty[arr.Length];
                    for (int i = 0; i < arr.Length; i++)
                    {
                        for (int j = 0; j < equipIntensify.bonus.Length; j++)
                        {
                            if (arr[i].key == equipIntensify.bonus[j].id)
                            {
                                allBonusInfo[i] = new TProperty();
                                allBonusInfo[i].id = arr[i].key;
                                allBonusInfo[i].calcType = equipIntensify.bonus[j].calcType;
                                // Example: bonus value 10, valueOne 2, valueTwo 5 and level 3 give
                                // 10*2 + 5*3 = 35.
                                allBonusInfo[i].value= equipIntensify.bonus[j].value * arr[i].valueOne + arr[i].valueTwo * level;
                                break;
                            }
                        }
                    }
                }
            }
            else if (type == 8)
            {
                // Returns the level row's own array reference.
                allBonusInfo = equipIntensify.allbonus;
            }
        }
        return allBonusInfo;
    }

    public class AllBonusInfo
    {
        public int id;
        public int func;
        public float value;
    }

    public List<AllBonusInfo> GetBonusFromTable(DataTable dt)
    {
        // A null table gives null, and an empty table gives an empty list.
        List<AllBonusInfo> list = null;
        if (dt != null)
        {
            list = new List<AllBonusInfo>();
            int count = dt.GetArrayCount();
            for (int i = 0; i < count; i++)
            {
                AllBonusInfo info = new AllBonusInfo();
                DataTable row = dt.Get<DataTable>(i);
                // Each row is read by position: column 0 is the id, column 1 the value and column
                // 2 the func.
                info.id = row.Get<int>(0);
                info.value = row.Get<float>(1);
                info.func = row.Get<int>(2);
                list.Add(info);
            }
        }
        return list;
    }

    public string GetNamebyType(int type)
    {
        // Types outside 0 to 7 fall through to the default case and return an empty string.
        string name = string.Empty;
        switch (type)
        {
            case 0:
                name = TextManager.GetText_S(TextDef.EquipRefining_weapon);
                break;
            case 1:
                name = TextManager.GetText_S(TextDef.EquipRefining_shoulder);
                break;
            case 2:
                name = TextManager.GetText_S(TextDef.EquipRefining_head);
                break;
            case 3:
                name = TextManager.GetText_S(TextDef.EquipRefining_legs);
                break;
            case 4:
                name = TextManager.GetText_S(TextDef.EquipRefining_clothes);
                break;
            case 5:
                name = TextManager.GetText_S(TextDef.EquipRefining_wrists);
                break;
            case 6:
                name = TextManager.GetText_S(TextDef.EquipRefining_hands);
                break;
            case 7:
                name = TextManager.GetText_S(TextDef.EquipRefining_belt);
                break;
            default:
                break;
        }
        return name;
    }

    public string GetImproveNamebyType(int type)
    {
        string prefix = GetNamebyType(type);
        // The part name is put in front of the improve text. An unknown type leaves only that
        // text.
        return prefix + TextManager.GetText_S(TextDef.EquipRefining_Improve);
    }

}
