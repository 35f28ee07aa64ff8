// Stand-in for NGUI's UIButtonColor: the hover/press tint of a button; callers only switch it on and off.
using UnityEngine;

public class UIButtonColor : MonoBehaviour
{
}
