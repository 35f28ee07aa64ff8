// Stand-in for NGUI's UIScrollView: moves its content within the panel's clip area.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
    public enum Movement { Horizontal, Vertical, Unrestricted }

    public Movement movement = Movement.Horizontal;

    Vector3 mRestPosition;
    bool mRestKnown;

    void Awake()
    {
        Rest();
    }

    Vector3 Rest()
    {
        if (!mRestKnown)
        {
            mRestPosition = transform.localPosition;
            mRestKnown = true;
        }
        return mRestPosition;
    }

    // Size of the visible area: the panel's clip size, else the screen.
    Vector2 viewSize
    {
        get
        {
            UIPanel panel = GetComponent<UIPanel>();
            if (panel != null && panel.baseClipRegion.z > 0f && panel.baseClipRegion.w > 0f)
            {
                return new Vector2(panel.baseClipRegion.z, panel.baseClipRegion.w);
            }
            return new Vector2(Screen.width, Screen.height);
        }
    }

    // Bounds of the widgets below this object, in its own space.
    public Bounds bounds
    {
        get
        {
            bool any = false;
            Bounds b = new Bounds(Vector3.zero, Vector3.zero);
            foreach (UIWidget w in GetComponentsInChildren<UIWidget>())
            {
                if (w.transform == transform)
                {
                    continue;
                }
                Vector3 pos = Vector3.zero;
                for (Transform t = w.transform; t != null && t != transform; t = t.parent)
                {
                    pos += t.localPosition;
                }
                Vector2 po = w.pivotOffset;
                Vector3 min = new Vector3(pos.x - po.x * w.width, pos.y - po.y * w.height, pos.z);
                Vector3 max = new Vector3(min.x + w.width, min.y + w.height, pos.z);
                if (!any)
                {
                    b = new Bounds(min, Vector3.zero);
                    any = true;
                }
                b.Encapsulate(min);
                b.Encapsulate(max);
            }
            return b;
        }
    }

    public bool shouldMoveHorizontally { get { return movement != Movement.Vertical && bounds.size.x > viewSize.x; } }
    public bool shouldMoveVertically { get { return movement != Movement.Horizontal && bounds.size.y > viewSize.y; } }

    // How far the content reaches past the view on each axis.
    Vector2 extra
    {
        get
        {
            Vector3 size = bounds.size;
            Vector2 view = viewSize;
            return new Vector2(Mathf.Max(0f, size.x - view.x), Mathf.Max(0f, size.y - view.y));
        }
    }

    public void MoveRelative(Vector3 relative)
    {
        transform.localPosition += relative;
    }

    // 0 shows the left/top edge of the content, 1 the right/bottom edge.
    public void SetDragAmount(float x, float y, bool updateScrollbars)
    {
        Vector2 e = extra;
        Vector3 rest = Rest();
        transform.localPosition = new Vector3(rest.x - Mathf.Clamp01(x) * e.x, rest.y + Mathf.Clamp01(y) * e.y, rest.z);
    }

    public void ResetPosition()
    {
        SetDragAmount(0f, 0f, false);
    }

    // Pulls the content back so it does not leave the view; true when it had to move.
    public bool RestrictWithinBounds(bool instant)
    {
        Vector2 e = extra;
        Vector3 rest = Rest();
        Vector3 pos = transform.localPosition;
        Vector3 clamped = new Vector3(Mathf.Clamp(pos.x, rest.x - e.x, rest.x), Mathf.Clamp(pos.y, rest.y, rest.y + e.y), pos.z);
        if (clamped == pos)
        {
            return false;
        }
        transform.localPosition = clamped;
        return true;
    }
}
