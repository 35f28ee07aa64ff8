using UnityEngine;

// The camera rig of the game world.
public class CameraControl : MonoBehaviour
{
}
