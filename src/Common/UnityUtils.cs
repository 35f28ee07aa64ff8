using UnityEngine;

namespace Common
{
    public static class UnityUtils
    {
        // The component of type T on go, added when go has none.
        public static T RequireComponent<T>(this GameObject go) where T : Component
        {
            T comp = go.GetComponent<T>();
            if (comp == null)
            {
                comp = go.AddComponent<T>();
            }
            return comp;
        }

        // Back to the parent's origin, unrotated and unscaled.
        public static void Reset(this Transform t)
        {
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
        }

        // Puts go and everything below it on the layer.
        public static void SetLayer(GameObject go, int layer)
        {
            go.layer = layer;
            foreach (Transform child in go.transform)
            {
                SetLayer(child.gameObject, layer);
            }
        }

        public static void SetLayer(Transform t, int layer)
        {
            SetLayer(t.gameObject, layer);
        }
    }
}
