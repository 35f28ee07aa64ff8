using System.Collections.Generic;
using Network.Messages;

namespace MountAndPet
{
    // One mount or pet of the player: its table row (name, quality, rates) with the server's state
    // (owned, star, rebirth, status, skills, trained props) laid over it.
    public class MAPNode
    {
        // A trainable property: its saved value and its cap before StrongRate.
        public class UpProp
        {
            public int Key;
            public float Value;
            public float MaxValue;
        }

        public ushort ID;
        public int Index;           // place in MAndPManager.MAPetList, also the list node's name
        public string Name = string.Empty;
        public byte Quality;
        public int Icon;
        public byte Star;
        public byte reBorn;
        public bool IsLight;        // owned (a limited one only until Time)
        public bool IsSpecial;      // limited-time
        public ulong Time;          // server time a limited one ends at
        public TState Status;
        public float StrongRate = 1f;
        public float ConvertRate;
        public float UIModelScale = 1f;
        public List<PetSkillBaseInfo> SkillList;
        // Base props at the current star and rebirth, filled on demand; cleared when they change.
        public List<PropsDefine> AttributeList = new List<PropsDefine>();
        public List<UpProp> UpPropsList = new List<UpProp>();
        // Trained deltas not saved yet.
        public List<AddProp> UpTempList;
    }
}
