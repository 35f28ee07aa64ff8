/*
 * Overrides the random general skill id of SkillComponent so that, when both general skill slots
 * are filled, a combo id returned by CheckComboSkill for either slot takes priority over the base
 * random general skill.
 */
using ECS;
using Skill.Data;
using UnityEngine;
using Network;
using Network.Messages;
namespace PelnoTra
{
    public class LPSkillComponent : SkillComponent
    {
        public LPSkillComponent() : base () {}

        public override uint randomGeneralSkillId { get {
                if (this.generalSkill1 != null && this.generalSkill2 != null)
                {
                    uint first = CheckComboSkill(generalSkill1.m_id, false);
                    // A combo counts only when CheckComboSkill returns a nonzero id that differs
                    // from the slot's own id. Slot one is checked before slot two, and 0 is
                    // returned when either slot is empty or nothing matches.
                    if (first != 0 && generalSkill1.m_id != first)
                        return first;
                    uint second = CheckComboSkill(generalSkill2.m_id, false);
                    if (second != 0 && generalSkill2.m_id != second)
                        return second;
                    var m_randomGeneralSkill = randomGeneralSkill;
                    if (m_randomGeneralSkill != null)
                        return m_randomGeneralSkill.m_id;
                }
                return 0; } }
    }
}
