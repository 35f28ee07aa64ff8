// Stand-in for WellFired uSequencer's Spline: an object path.
using UnityEngine;

namespace WellFired
{
    public class Spline
    {
        public Color SplineColor;
    }
}
