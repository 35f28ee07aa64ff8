// Stand-in for NGUI's UIAnchor: keeps this object on one side of its container widget (or the screen), plus a pixel offset.
using UnityEngine;

public class UIAnchor : MonoBehaviour
{
    public enum Side { BottomLeft, Left, TopLeft, Top, TopRight, Right, BottomRight, Bottom, Center }

    public GameObject container;
    public Side side = Side.Center;
    public Vector2 pixelOffset = Vector2.zero;

    void Update()
    {
        Vector3 centre = Vector3.zero;
        Vector2 size = new Vector2(Screen.width, Screen.height);
        if (container != null)
        {
            centre = container.transform.position;
            UIWidget w = container.GetComponent<UIWidget>();
            if (w != null)
            {
                Vector2 po = w.pivotOffset;
                size = new Vector2(w.width, w.height);
                centre += new Vector3((0.5f - po.x) * w.width, (0.5f - po.y) * w.height, 0f);
            }
        }
        float x = side == Side.BottomLeft || side == Side.Left || side == Side.TopLeft ? -0.5f
            : side == Side.BottomRight || side == Side.Right || side == Side.TopRight ? 0.5f : 0f;
        float y = side == Side.BottomLeft || side == Side.Bottom || side == Side.BottomRight ? -0.5f
            : side == Side.TopLeft || side == Side.Top || side == Side.TopRight ? 0.5f : 0f;
        Vector3 pos = centre + new Vector3(x * size.x + pixelOffset.x, y * size.y + pixelOffset.y, 0f);
        transform.position = new Vector3(pos.x, pos.y, transform.position.z);
    }
}
