// Stand-in for NGUI's UILabel: a widget holding text.
using UnityEngine;

public class UILabel : UIWidget
{
    public enum Overflow { ShrinkContent, ClampContent, ResizeFreely, ResizeHeight }

    [SerializeField] string mText = "";
    [SerializeField] Overflow mOverflow = Overflow.ShrinkContent;
    [SerializeField] UIFont mFont;

    public string text { get { return mText; } set { mText = value ?? ""; } }
    public Overflow overflowMethod { get { return mOverflow; } set { mOverflow = value; } }
    public UIFont bitmapFont { get { return mFont; } set { mFont = value; } }
}
