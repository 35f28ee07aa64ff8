using Locale;
using UnityEngine;

// Marks a label whose text comes from the text table; panels localize their labels when they start.
public class UITextLocalize : MonoBehaviour
{
    public int textId = 0;

    public static void Localize(Transform root)
    {
        foreach (UITextLocalize item in root.GetComponentsInChildren<UITextLocalize>(true))
        {
            UILabel label = item.GetComponent<UILabel>();
            if (label != null && item.textId != 0)
            {
                label.text = TextManager.GetText_S((TextDef)item.textId);
            }
        }
    }
}
