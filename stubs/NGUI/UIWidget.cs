// Stand-in for NGUI's UIWidget: the size, depth, colour and pivot of a drawn element.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

    // Keeps a BoxCollider on this object the size of the widget.
    public bool autoResizeBoxCollider = false;

    [SerializeField] protected int mDepth = 0;
    [SerializeField] protected int mWidth = 100;
    [SerializeField] protected int mHeight = 100;
    [SerializeField] protected Color mColor = Color.white;
    [SerializeField] protected Pivot mPivot = Pivot.Center;

    public int depth { get { return mDepth; } set { mDepth = value; } }
    public Color color { get { return mColor; } set { mColor = value; } }
    public float alpha { get { return mColor.a; } set { mColor.a = value; } }
    public Pivot pivot { get { return mPivot; } set { mPivot = value; } }

    public int width
    {
        get { return mWidth; }
        set { mWidth = value; ResizeCollider(); }
    }

    public int height
    {
        get { return mHeight; }
        set { mHeight = value; ResizeCollider(); }
    }

    // Where the pivot sits in the widget's rectangle: (0,0) bottom-left to (1,1) top-right.
    public Vector2 pivotOffset
    {
        get
        {
            int p = (int)mPivot;
            return new Vector2(p % 3 * 0.5f, 1f - p / 3 * 0.5f);
        }
    }

    public virtual void MakePixelPerfect()
    {
    }

    protected void ResizeCollider()
    {
        if (!autoResizeBoxCollider)
        {
            return;
        }
        BoxCollider box = GetComponent<BoxCollider>();
        if (box != null)
        {
            box.size = new Vector3(mWidth, mHeight, box.size.z);
        }
    }
}
