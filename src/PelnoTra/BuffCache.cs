using System.Collections.Generic;
using Network.Messages;

namespace PelnoTra
{
    // The buffs on a character.
    public class BuffCache
    {
        private List<BuffBaseInfo> m_buffs = new List<BuffBaseInfo>();

        // What the buffs of the buff table (by id) do; the table is not shipped with the client.
        public static Dictionary<uint, BuffEffectType> effects = new Dictionary<uint, BuffEffectType>();

        // The first buff held with that effect; null when none.
        public BuffBaseInfo FindBuffByType(BuffEffectType type)
        {
            BuffEffectType effect;
            return m_buffs.Find(b => effects.TryGetValue(b.m_buffID, out effect) && effect == type);
        }

        public void Clear()
        {
            m_buffs.Clear();
        }
    }
}
