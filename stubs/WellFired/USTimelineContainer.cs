// Stand-in for WellFired uSequencer's USTimelineContainer: the object a group of timelines acts on; the timelines are its children.
using UnityEngine;

namespace WellFired
{
    public class USTimelineContainer : MonoBehaviour
    {
        public string affectedObjectPath;
        public Transform AffectedObject;
        public int Index;
    }
}
