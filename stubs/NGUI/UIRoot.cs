// Stand-in for NGUI's UIRoot: the top of a UI hierarchy and its virtual screen size.
using UnityEngine;

public class UIRoot : MonoBehaviour
{
    public int manualWidth = 1280;
    public int manualHeight = 720;

    // UI units per screen pixel.
    public float pixelSizeAdjustment { get { return (float)manualHeight / Screen.height; } }

    public static float GetPixelSizeAdjustment(GameObject go)
    {
        for (Transform t = go == null ? null : go.transform; t != null; t = t.parent)
        {
            UIRoot root = t.GetComponent<UIRoot>();
            if (root != null)
            {
                return root.pixelSizeAdjustment;
            }
        }
        return 1f;
    }
}
