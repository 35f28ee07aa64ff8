// Stand-in for WellFired uSequencer's USObserverKeyframe: a camera cut at a time.
using UnityEngine;

namespace WellFired
{
    public class USObserverKeyframe : ScriptableObject
    {
        public string cameraPath;
        public bool fired;
        public float FireTime;
        public Camera KeyframeCamera;
    }
}
