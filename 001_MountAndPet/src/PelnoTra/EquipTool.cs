namespace PelnoTra
{
    // Resource paths of the panels and models.
    public static class EquipTool
    {
        // The view of a login panel under Resources.
        public static string MakeLoginPanelPath(string panelName)
        {
            return "UI/Panel/Login/" + panelName;
        }
    }
}
