// Stand-in for WellFired uSequencer's USInternalCurve: one curve of a property.
using UnityEngine;

namespace WellFired
{
    public class USInternalCurve : ScriptableObject
    {
        public float Duration;
        public AnimationCurve UnityAnimationCurve;
    }
}
