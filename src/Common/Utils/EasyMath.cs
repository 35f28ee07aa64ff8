using System;
using UnityEngine;

namespace Common.Utils
{
    public static class EasyMath
    {
        // Degrees a limited direction may turn away from straight up.
        const float MaxDegreeFromUp = 60f;

        // The direction from the user to the target as the world camera sees it (on the ground
        // plane without one), turned at most MaxDegreeFromUp away from straight up; up when the
        // two stand on one spot.
        public static Vector2 WorldPosToScreenDegree_Limited(Vector3 userPos, Vector3 targetPos)
        {
            Vector2 dir;
            Camera cam = HUD.HUDTextMonoBehaviour.cameraInfo != null ? HUD.HUDTextMonoBehaviour.cameraInfo.worldCamera : null;
            if (cam != null)
            {
                dir = (Vector2)(cam.WorldToScreenPoint(targetPos) - cam.WorldToScreenPoint(userPos));
            }
            else
            {
                dir = new Vector2(targetPos.x - userPos.x, targetPos.z - userPos.z);
            }
            if (dir.sqrMagnitude < 1e-6f)
            {
                return Vector2.up;
            }
            double degree = Math.Atan2(dir.x, dir.y) * 180.0 / Math.PI;
            degree = Math.Max(-MaxDegreeFromUp, Math.Min(MaxDegreeFromUp, degree));
            double rad = degree * Math.PI / 180.0;
            return new Vector2((float)Math.Sin(rad), (float)Math.Cos(rad));
        }
    }
}
