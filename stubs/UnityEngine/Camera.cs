// Stand-in for UnityEngine.Camera: a plain holder of the view settings the tree sets.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float depth { get; set; }
        public int cullingMask { get; set; } = -1;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
    }
}
