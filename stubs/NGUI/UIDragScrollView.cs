// Stand-in for NGUI's UIDragScrollView: marks an object whose drags scroll the scroll view it sits in.
using UnityEngine;

public class UIDragScrollView : MonoBehaviour
{
    public UIScrollView scrollView;
}
