// Stand-in for WellFired uSequencer's USSequencer: the cutscene root; its timeline containers are its children.
using UnityEngine;

namespace WellFired
{
    public class USSequencer : MonoBehaviour
    {
        public float Duration;
        public bool IsLoopping;
        public bool IsPingPonging;
        public float PlaybackRate;
        public bool UpdateOnFixedUpdate;
        public int Version;
    }
}
