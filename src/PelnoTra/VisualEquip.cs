using System.Collections.Generic;
using Network.Messages;

namespace PelnoTra
{
    // The equips others see on the local player.
    public struct VisualEquip
    {
        public List<visibleEquip> equips;
    }
}
