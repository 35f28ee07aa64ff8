// Stand-in for WellFired uSequencer's USEventBase: an event fired at a time on an event timeline.
using UnityEngine;

namespace WellFired
{
    public class USEventBase : MonoBehaviour
    {
        public float FireTime;
        public float Duration;
    }
}
