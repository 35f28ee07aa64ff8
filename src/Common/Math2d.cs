using System;
using UnityEngine;

namespace Common
{
    // Plane geometry on the ground (x, z taken as x, y).
    public static class Math2d
    {
        public struct Circle
        {
            public Vector2 center;
            public float radius;
        }

        public struct LineSegment
        {
            public Vector2 start;
            public Vector2 end;
        }

        // Where the segment crosses the circle's edge, nearest to start first; empty when it does
        // not cross it (both ends inside, or it passes by).
        public static Vector2[] Intersect_LineSegment_Circle(Circle circle, LineSegment line)
        {
            Vector2 d = line.end - line.start;
            Vector2 f = line.start - circle.center;
            float a = Vector2.Dot(d, d);
            float b = 2f * Vector2.Dot(f, d);
            float c = Vector2.Dot(f, f) - circle.radius * circle.radius;
            float disc = b * b - 4f * a * c;
            if (a <= 0f || disc < 0f)
            {
                return new Vector2[0];
            }
            float root = (float)Math.Sqrt(disc);
            float t1 = (-b - root) / (2f * a);
            float t2 = (-b + root) / (2f * a);
            bool in1 = t1 >= 0f && t1 <= 1f;
            bool in2 = t2 >= 0f && t2 <= 1f && root > 0f;
            if (in1 && in2)
            {
                return new Vector2[] { line.start + d * t1, line.start + d * t2 };
            }
            if (in1)
            {
                return new Vector2[] { line.start + d * t1 };
            }
            if (in2)
            {
                return new Vector2[] { line.start + d * t2 };
            }
            return new Vector2[0];
        }
    }
}
