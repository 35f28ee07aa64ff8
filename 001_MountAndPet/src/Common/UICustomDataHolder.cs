using UnityEngine;

namespace Common
{
    // Any data a UI node carries for its click handlers.
    public class UICustomDataHolder : MonoBehaviour
    {
        public object data;

        public static UICustomDataHolder Get(GameObject go)
        {
            return go.RequireComponent<UICustomDataHolder>();
        }
    }
}
