using UnityEngine;

namespace PelnoTra
{
    // The view paths of the login panels, and the layer a model is put on.
    public static class EquipTool
    {
        // What a model is shown for, and the layer it goes on.
        public enum Usage
        {
            Player = 0,
        }

        // The view of a login panel under Resources.
        public static string MakeLoginPanelPath(string panelName)
        {
            return "UI/Panel/Login/" + panelName;
        }

        // Puts the model and its parts on the layer of its usage.
        public static void MakeSuit(GameObject root, Usage usage)
        {
            Common.UnityUtils.SetLayer(root, (int)usage);
        }
    }
}
