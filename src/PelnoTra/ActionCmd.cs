using UnityEngine;

namespace PelnoTra
{
    // One action for a character: what (id) and its target; done once finished is set.
    public class ActionCmd
    {
        public uint id;
        public Vector3 position;
        public float time;
        public string clip;
        public bool finished;
        // SimpleMove: once there, face again the way the character faced when the move began
        public bool resetDirection;

        public ActionCmd(ActionCmdId id)
        {
            this.id = (uint)id;
        }

        public void Finish()
        {
            finished = true;
        }
    }
}
