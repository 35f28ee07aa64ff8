using UnityEngine;

namespace PelnoTra
{
    // The world scene holding the entities; the entity model fills in its members.
    public class Scene
    {
        // The camera rig following the player, if the world has made one.
        public static CameraControl GetCameraControl()
        {
            GameObject go = GameObject.Find("CameraControl");
            return go != null ? go.GetComponent<CameraControl>() : null;
        }
    }
}
