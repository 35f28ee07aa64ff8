// Stand-in for NGUI's TweenColor: callers only add it to an object.
using UnityEngine;

public class TweenColor : MonoBehaviour
{
}
