using System;
using System.Collections.Generic;
using Network.Messages;

namespace PelnoTra
{
    // A character's general skills (its plain attacks) and where it stands in their combos.
    public class SkillComponent
    {
        public SkillInfo generalSkill1;
        public SkillInfo generalSkill2;

        // combo row id -> index (0-2) of the skill the combo goes on with
        private Dictionary<int, int> m_comboSteps = new Dictionary<int, int>();
        private Random m_random = new Random();

        public SkillComponent()
        {
        }

        // One of the set general skills, picked at random; null when none is set.
        public SkillInfo randomGeneralSkill
        {
            get
            {
                if (generalSkill1 == null || generalSkill2 == null)
                {
                    return generalSkill1 ?? generalSkill2;
                }
                return m_random.Next(2) == 0 ? generalSkill1 : generalSkill2;
            }
        }

        public virtual uint randomGeneralSkillId
        {
            get
            {
                SkillInfo skill = randomGeneralSkill;
                return skill != null ? skill.m_id : 0;
            }
        }

        // The skill the combo that starts with skillId goes on with (skillId itself at its start);
        // 0 when skillId starts no combo. With cast the returned skill counts as cast, and the
        // combo moves on to the next one, back to the start after the last.
        public uint CheckComboSkill(uint skillId, bool cast)
        {
            Database.ComboSkill combo = FindCombo(skillId);
            if (combo == null)
            {
                return 0;
            }
            int[] chain = { combo.Skill1, combo.Skill2, combo.Skill3 };
            int step;
            m_comboSteps.TryGetValue(combo.id, out step);
            if (cast)
            {
                int next = step + 1;
                m_comboSteps[combo.id] = next < chain.Length && chain[next] != 0 ? next : 0;
            }
            return (uint)chain[step];
        }

        private static Database.ComboSkill FindCombo(uint skillId)
        {
            List<int> keys = Database.ComboSkill.GetKeys();
            for (int i = 0; i < keys.Count; ++i)
            {
                Database.ComboSkill combo = Database.ComboSkill.Get(keys[i]);
                if (combo != null && combo.Skill1 == (int)skillId)
                {
                    return combo;
                }
            }
            return null;
        }
    }
}
