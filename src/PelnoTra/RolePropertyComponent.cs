/*
 * Keeps attributes in two dictionaries: base attributes boxed as objects, and battle properties as
 * floats. Each SetBaseProp overload reads the old value through GetBaseProp, stores the new one,
 * and emits its typed signal with the owner only when the value changed. SetBattleProp stores
 * without a signal. Unset entries read as 0, null or 0f.
 */
using System;
using System.Collections.Generic;

namespace PelnoTra
{
    // A character's properties: base attributes (numbers and text) and battle properties.
    // Changes of base attributes are signalled with their owner.
    public class RolePropertyComponent
    {
        private Character m_owner;
        private Dictionary<RolebaseAttribute, object> m_baseProps = new Dictionary<RolebaseAttribute, object>();
        private Dictionary<AllBattleProp, float> m_battleProps = new Dictionary<AllBattleProp, float>();

        // the table id of the character (monster id, pet id ...)
        public uint id;

        public RolePropertyComponent(Character owner)
        {
            m_owner = owner;
        }

        // The lowest refine level over the eight equip slots.
        public int minEnhanceLevel
        {
            get
            {
                // The loop walks GearScore1 to GearScore8 in enum order, and an unset slot reads
                // as 0; for example, levels 3 and 5 with the other six slots unset give 0.
                int min = int.MaxValue;
                for (RolebaseAttribute type = RolebaseAttribute.GearScore1; type <= RolebaseAttribute.GearScore8; ++type)
                {
                    min = Math.Min(min, GetBaseProp<int>(type));
                }
                return min;
            }
        }

        public bool IsInCombatState()
        {
            return GetBaseProp<int>(RolebaseAttribute.CombatState) != 0;
        }

        // The attribute as T; default(T) while unset.
        public T GetBaseProp<T>(RolebaseAttribute type)
        {
            object value;
            // A key stored with a null value, such as a null string, also reads as default.
            if (!m_baseProps.TryGetValue(type, out value) || value == null)
            {
                return default(T);
            }
            if (value is T)
            {
                return (T)value;
            }
            // When the stored type differs, for example an int read as ulong, Convert.ChangeType
            // converts it and throws if the value cannot be converted.
            return (T)Convert.ChangeType(value, typeof(T));
        }

        public void SetBaseProp(RolebaseAttribute type, int value)
        {
            // The old value is read first so that the signal fires only on a real change; setting
            // 0 on an unset attribute emits nothing, because unset already reads as 0.
            int old = GetBaseProp<int>(type);
            m_baseProps[type] = value;
            if (old != value)
            {
                Game.Sig.property.emit_AttributeChange_int(m_owner, type, value, false);
            }
        }

        public void SetBaseProp(RolebaseAttribute type, ulong value)
        {
            ulong old = GetBaseProp<ulong>(type);
            m_baseProps[type] = value;
            if (old != value)
            {
                Game.Sig.property.emit_AttributeChange_UInt64(m_owner, type, value);
            }
        }

        public void SetBaseProp(RolebaseAttribute type, string value)
        {
            string old = GetBaseProp<string>(type);
            m_baseProps[type] = value;
            // Strings are compared by value, so setting null on an unset attribute emits nothing.
            if (old != value)
            {
                Game.Sig.property.emit_AttributeChange_str(m_owner, type, value);
            }
        }

        public float GetBattleProp(AllBattleProp type)
        {
            float value;
            return m_battleProps.TryGetValue(type, out value) ? value : 0f;
        }

        public void SetBattleProp(AllBattleProp type, float value)
        {
            m_battleProps[type] = value;
        }
    }
}
