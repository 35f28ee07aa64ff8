// Stand-in for UnityEngine.Camera: a plain holder of the view settings; main is found in the live scene.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float depth { get; set; }
        public int cullingMask { get; set; } = -1;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;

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
