// Stand-in for WellFired uSequencer's USTimelineBase: one timeline under a container.
using UnityEngine;

namespace WellFired
{
    public class USTimelineBase : MonoBehaviour
    {
    }
}
