using UnityEngine;

// The full-screen mask over the UI while the client updates: it takes every touch and may show the
// updating tip. Its view's panel draws above the others.
public class MaskPanel : UIScene
{
    public const string Path = "UI/Panel/Common/MaskPanel";

    public void ShowTip(bool show)
    {
        GetChild("Tip").SetActive(show);
    }
}
