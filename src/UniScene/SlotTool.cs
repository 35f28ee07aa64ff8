using UnityEngine;

namespace UniScene
{
    // Named points on an entity's model where effects attach.
    public static class SlotTool
    {
        public enum Slot
        {
            Origin,
        }

        // The origin is the model's root.
        public static Transform GetSlot(Transform model, Slot slot)
        {
            return model;
        }
    }
}
