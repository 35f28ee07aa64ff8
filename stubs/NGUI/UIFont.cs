// Stand-in for NGUI's UIFont: a bitmap font asset labels draw with.
using UnityEngine;

public class UIFont : MonoBehaviour
{
}
