// Stand-in for UnityEngine.Camera: a plain holder of the view settings; main is found in the live scene.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float depth { get; set; }
        public int cullingMask { get; set; } = -1;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float fieldOfView { get; set; } = 60f;

        // Screen pixels (x, y) and the distance in front of the camera (z); the camera looks along
        // its forward axis with the screen's aspect.
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float halfH = HalfHeight(local.z), halfW = halfH * Screen.width / Screen.height;
            return new Vector3((local.x / halfW + 1f) * 0.5f * Screen.width, (local.y / halfH + 1f) * 0.5f * Screen.height, local.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float halfH = HalfHeight(position.z), halfW = halfH * Screen.width / Screen.height;
            Vector3 local = new Vector3((position.x / Screen.width * 2f - 1f) * halfW, (position.y / Screen.height * 2f - 1f) * halfH, position.z);
            return transform.position + transform.rotation * local;
        }

        float HalfHeight(float distance)
        {
            return orthographic ? orthographicSize : distance * (float)System.Math.Tan(fieldOfView * System.Math.PI / 360.0);
        }

        // The first enabled camera tagged "MainCamera" in the live scene.
        public static Camera main
        {
            get
            {
                foreach (GameObject root in EngineLoop.Roots())
                    foreach (Camera c in root.GetComponentsInChildren<Camera>())
                        if (c.enabled && c.gameObject.tag == "MainCamera") return c;
                return null;
            }
        }
    }
}
