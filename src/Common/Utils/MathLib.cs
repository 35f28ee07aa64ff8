using UnityEngine;

namespace Common.Utils
{
    public static class MathLib
    {
        // cur over max, kept in 0..1; 0 when max is not positive.
        public static float CalculateRatio(int cur, int max)
        {
            if (max <= 0)
            {
                return 0f;
            }
            return Mathf.Clamp01((float)cur / max);
        }
    }
}
