using UnityEngine;

namespace UniScene
{
    // The ground of the scenes. Maps ship no terrain, so the ground is flat at height 0.
    public class BaseScene
    {
        public static Vector3 GetTerrainPosition(float x, float z)
        {
            return new Vector3(x, 0f, z);
        }
    }
}
