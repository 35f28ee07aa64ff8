using UnityEngine;

namespace PelnoTra
{
    // Puts the equips of a model together.
    public static class EquipTool
    {
        // What a model is shown for, and the layer it goes on.
        public enum Usage
        {
            Player = 0,
        }

        // Puts the model and its parts on the layer of its usage.
        public static void MakeSuit(GameObject root, Usage usage)
        {
            Common.UnityUtils.SetLayer(root, (int)usage);
        }
    }
}
