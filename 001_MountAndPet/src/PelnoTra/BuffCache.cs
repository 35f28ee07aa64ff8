using System.Collections.Generic;
using Network.Messages;

namespace PelnoTra
{
    // The buffs on a character.
    public class BuffCache
    {
        private List<BuffBaseInfo> m_buffs = new List<BuffBaseInfo>();

        public void Clear()
        {
            m_buffs.Clear();
        }
    }
}
