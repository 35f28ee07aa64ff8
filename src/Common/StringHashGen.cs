using System.Collections.Generic;

namespace Common
{
    // Makes the numeric codes of resource paths: codes stay below m_maxCode, and m_usedCodes (if
    // given) holds the codes already handed out with their paths.
    public class StringHashGen
    {
        public uint m_maxCode;
        public Dictionary<uint, string> m_usedCodes;

        public StringHashGen(uint maxCode, Dictionary<uint, string> usedCodes)
        {
            m_maxCode = maxCode;
            m_usedCodes = usedCodes;
        }
    }
}
