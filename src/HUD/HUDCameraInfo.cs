using UnityEngine;

namespace HUD
{
    // What the HUD needs to place things over the world: the camera that sees the world and the
    // UI units per screen pixel of the UI root the HUD hangs under.
    public class HUDCameraInfo
    {
        public Camera worldCamera;
        public float pixelSizeAdjustment;

        public HUDCameraInfo(Camera worldCamera, float pixelSizeAdjustment)
        {
            this.worldCamera = worldCamera;
            this.pixelSizeAdjustment = pixelSizeAdjustment;
        }

        // The HUD position (UI units from the screen centre) of a world position; false when the
        // camera is missing or the position is behind it.
        public bool WorldToHUD(Vector3 world, out Vector3 hudPos)
        {
            hudPos = Vector3.zero;
            if (worldCamera == null)
            {
                return false;
            }
            Vector3 screen = worldCamera.WorldToScreenPoint(world);
            if (screen.z <= 0f)
            {
                return false;
            }
            hudPos = new Vector3((screen.x - Screen.width * 0.5f) * pixelSizeAdjustment, (screen.y - Screen.height * 0.5f) * pixelSizeAdjustment, 0f);
            return true;
        }
    }
}
