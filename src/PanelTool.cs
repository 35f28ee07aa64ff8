/*
 * Opens the mask panel only when none is found open, then sets whether it shows its tip; the other
 * method closes whichever mask is open.
 */
using Common;
using Common.CommonHelper;

// Shows and takes away the mask over the UI.
public static class PanelTool
{
    public static void MaskUpdatingPanel(bool showTip)
    {
        MaskPanel mask = UIManager.Instance.FindUISceneByType<MaskPanel>();
        if (mask == null)
        {
            mask = UIManager.Instance.OpenScene<MaskPanel>(MaskPanel.Path, true, true);
        }
        mask.ShowTip(showTip);
    }

    public static void UN_MaskPanel()
    {
        UIHelps.CloseOpenedUIPanel<MaskPanel>();
    }
}
