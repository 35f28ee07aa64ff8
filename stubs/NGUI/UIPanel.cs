// Stand-in for NGUI's UIPanel: a draw group with a depth and a clipping rectangle.
using System.Collections.Generic;
using UnityEngine;

public class UIPanel : MonoBehaviour
{
    public static List<UIPanel> list = new List<UIPanel>();

    [SerializeField] int mDepth = 0;
    [SerializeField] Vector4 mClipRange = Vector4.zero;

    public int depth { get { return mDepth; } set { mDepth = value; } }

    // Centre (x, y) and size (z, w) of the clipped area; a zero size clips nothing.
    public Vector4 baseClipRegion { get { return mClipRange; } set { mClipRange = value; } }

    void OnEnable()
    {
        list.Add(this);
    }

    void OnDisable()
    {
        list.Remove(this);
    }

    // Orders the enabled panels by depth, the order they draw in.
    public static void Sort()
    {
        list.Sort((a, b) => a.depth.CompareTo(b.depth));
    }
}
