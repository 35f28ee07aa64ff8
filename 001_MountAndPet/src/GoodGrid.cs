using UnityEngine;

// A grid cell showing goods.
public class GoodGrid : MonoBehaviour
{
}
