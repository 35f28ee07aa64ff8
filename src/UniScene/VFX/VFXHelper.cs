using UnityEngine;

namespace UniScene.VFX
{
    public static class VFXHelper
    {
        // Plays an effect on a slot of the character's model; false (id 0) when it has no model.
        public static bool PlayEntitySlotVFX(PelnoTra.Character character, string path, SlotTool.Slot slot, out uint id)
        {
            id = 0;
            if (character == null || character.transform == null)
            {
                return false;
            }
            Transform at = SlotTool.GetSlot(character.transform, slot);
            id = Singleton<VFXManager>.Instance.Play(path, at, Vector3.zero, character.gameObject.layer);
            return true;
        }
    }
}
