/*
 * Keeps a static stack of spare UILabels: Create takes the last one or makes a new GameObject,
 * Release parks a label inactive and unparented at the end, and ReleaseDatas destroys the parked
 * ones. A label handed to Release may come back from a later Create.
 */
using System.Collections.Generic;
using UnityEngine;

namespace HUD
{
    // The labels of the head entries: made under an entry, handed back when the entry goes and
    // reused by the next one; ReleaseDatas destroys those waiting.
    public static class SimpleHUDLabel
    {
        static List<UILabel> ms_pool = new List<UILabel>();

        public static UILabel Create(Transform parent, string name)
        {
            UILabel label = null;
            // A pooled label whose GameObject was destroyed meanwhile compares equal to null under
            // Unity's rules, so it is dropped and the next one is tried.
            while (label == null && ms_pool.Count > 0)
            {
                label = ms_pool[ms_pool.Count - 1];
                ms_pool.RemoveAt(ms_pool.Count - 1);
            }
            if (label == null)
            {
                label = new GameObject(name).AddComponent<UILabel>();
            }
            label.name = name;
            label.transform.SetParent(parent, false);
            label.text = string.Empty;
            label.color = Color.white;
            label.gameObject.SetActive(true);
            return label;
        }

        public static void Release(UILabel label)
        {
            if (label == null)
            {
                return;
            }
            label.gameObject.SetActive(false);
            // Detaching keeps a parked label from being destroyed along with its old parent.
            label.transform.SetParent(null, false);
            ms_pool.Add(label);
        }

        public static void ReleaseDatas()
        {
            for (int i = 0; i < ms_pool.Count; ++i)
            {
                if (ms_pool[i] != null)
                {
                    Object.Destroy(ms_pool[i].gameObject);
                }
            }
            ms_pool.Clear();
        }
    }
}
