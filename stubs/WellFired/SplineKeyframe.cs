// Stand-in for WellFired uSequencer's SplineKeyframe: one point of an object path.
using UnityEngine;

namespace WellFired
{
    public class SplineKeyframe : ScriptableObject
    {
        public Vector3 Position;
    }
}
