using System;
using Network.Messages;
using UniScene;
using UnityEngine;

/// <summary>
/// One skill row of the skill reroll: the skill, its lock (a locked skill keeps its place in a
/// reroll) and the skill a reroll offers in its place.
/// </summary>
public class CSkillUpItem : MonoBehaviour
{
    public const string VFXPath = "eternal/skill_refresh";

    public Action<CSkillUpItem> OnStateChanged;
    public int skillID;
    // Unlocked skills can be rerolled.
    public bool upable;

    private bool m_enable;

    // Taken by the next reroll; false while the player locks it.
    public bool enable
    {
        get { return m_enable; }
        set
        {
            m_enable = value;
            transform.Find("Lock/Locked").gameObject.SetActive(upable && !value);
        }
    }

    void Awake()
    {
        UIEventListener.Get(transform.Find("Lock").gameObject).onClick = OnLock;
    }

    public void Set(PetSkillBaseInfo skill, ushort petID)
    {
        skillID = skill.m_petSkillId;
        upable = skill.m_petSkillIsUnlock != 0;
        ShowSkill(transform.Find("Skill"), skill.m_petSkillId, skill.m_petSkillLv);
        transform.Find("Lock").gameObject.SetActive(upable);
        enable = upable;
    }

    // A null skill hides the offer.
    public void SetReplacement(int? newSkillID, int level)
    {
        Transform offer = transform.Find("New");
        offer.gameObject.SetActive(newSkillID.HasValue);
        if (newSkillID.HasValue)
        {
            ShowSkill(offer, newSkillID.Value, level);
        }
    }

    public void PlayVFX()
    {
        Singleton<VFXManager>.Instance.Play(VFXPath, transform, Vector3.zero, LayerUtils.UITop);
    }

    void ShowSkill(Transform node, int id, int level)
    {
        Database.Skill skill = Database.Skill.Get(id);
        if (skill != null)
        {
            UIResourPath.SetAllIcon(ResourceType.Skill, node.Find("Icon").GetComponent<UISprite>(), skill.SkillIcon.ToString());
            node.Find("Name").GetComponent<UILabel>().text = skill.SkillName;
        }
        node.Find("Level").GetComponent<UILabel>().text = string.Format("Lv.{0}", level);
    }

    void OnLock(GameObject go)
    {
        enable = !enable;
        OnStateChanged(this);
    }
}
